using System;
using System.Collections;
using System.Collections.Generic;
using BrariVan.Utility.Common;

namespace BrariVan.Core.BOM.Purchasing
{
	/// <summary>
	/// A collection that stores <see cref="PurchaseOrder"/> objects.
	/// </summary>
	[Serializable]
	public class PurchaseOrderCollection : BindingCollection<PurchaseOrder>
	{
		/// <summary>
		/// Creates a new empty <b>PurchaseOrderCollection</b> instance.
		/// </summary>		
		public PurchaseOrderCollection()
		{
		}

		/// <summary>
		/// Creates a new <b>PurchaseOrderCollection</b> instance with an ArrayList containing the given list of objects.
		/// </summary>
		/// <param name="l">A list of a objects defined in the <see cref="BrariVan.Core.BOM.Purchasing">BrariVan.Core.BOM.Purchasing</see>
		///		namespace.</param>
		public PurchaseOrderCollection(System.Collections.IList l) : base(new BasePurchaseOrderCollection(l))
		{
		}

		/// <summary>
		/// Creates a new <b>PurchaseOrderCollection</b> instance with an ArrayList containing the given list of objects
		/// and restricting the ArrayList's capacity to the maximum initial capacity specified.
		/// </summary>
		/// <param name="l">A list of a objects defined in the <see cref="BrariVan.Core.BOM.Purchasing">BrariVan.Core.BOM.Purchasing</see>
		///		namespace.</param>
		/// <param name="maxCapacity">The maximum initial capacity allowed for the backing ArrayList.</param>
		public PurchaseOrderCollection(System.Collections.IList l, int maxCapacity) : base(new BasePurchaseOrderCollection(l, maxCapacity))
		{
		}

		/// <summary>
		/// Creates a new <b>PurchaseOrderCollection</b> instance with an ArrayList containing the given list of objects
		/// and sets the collection as the list of a given objects target field.
		/// </summary>
		/// <param name="l">A list of a objects defined in the <see cref="BrariVan.Core.BOM.Purchasing">BrariVan.Core.BOM.Purchasing</see>
		///		namespace.</param>
		/// <param name="source">The source object from which the target list will be set.</param>
		/// <param name="targetFieldName">The name of the list field to be set with this collection in the target object.</param>
		/// <remarks>For example, suppose you have a collection of PurchaseOrder objects and these PurchaseOrder objects have a
		/// a parent SpecVersion, in which a collection of PurchaseOrder objects is stored. You could create a
		/// <b>PurchaseOrderCollection</b> that stores existing PurchaseOrder objects for a given SpecVersion like so: <br>
		/// <b>PurchaseOrderCollection</b> list = new <b>PurchaseOrderCollection</b>(SpecVersionObj.PurchaseOrders,
		///		<i>SpecVersionObj</i>, "SpecVersionObj")</c>
		/// </remarks>
		public PurchaseOrderCollection(System.Collections.IList l, object source, string targetFieldName) : base(new BasePurchaseOrderCollection(l, source, targetFieldName))
		{
		}

	}

}
