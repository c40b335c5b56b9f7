using System;
using System.Collections;
using System.Collections.Generic;
using BrariVan.Utility.Common;
using NHibernate;
using NHibernate.Collection;

namespace BrariVan.Core.BOM.Purchasing
{
	/// <summary>
	/// A collection that stores <see cref="PurchaseOrderInfo"/> objects.
	/// </summary>
	[Serializable]
	public class PurchaseOrderInfoCollection : BindingCollection<PurchaseOrderInfo>
	{
		/// <summary>
		/// Creates a new empty <b>PurchaseOrderInfoCollection</b> instance.
		/// </summary>		
		public PurchaseOrderInfoCollection()
		{
		}

		/// <summary>
		/// Creates a new <b>PurchaseOrderInfoCollection</b> instance with an ArrayList containing the given list of objects.
		/// </summary>
		/// <param name="l">A list of a objects defined in the <see cref="BrariVan.Core.BOM.Purchasing">BrariVan.Core.BOM.Purchasing</see>
		///		namespace.</param>
		public PurchaseOrderInfoCollection(System.Collections.IList l) : base(new BasePurchaseOrderInfoCollection(l))
		{
		}

		/// <summary>
		/// Creates a new <b>PurchaseOrderInfoCollection</b> instance with an ArrayList containing the given list of objects
		/// and restricting the ArrayList's capacity to the maximum initial capacity specified.
		/// </summary>
		/// <param name="l">A list of a objects defined in the <see cref="BrariVan.Core.BOM.Purchasing">BrariVan.Core.BOM.Purchasing</see>
		///		namespace.</param>
		/// <param name="maxCapacity">The maximum initial capacity allowed for the backing ArrayList.</param>
		public PurchaseOrderInfoCollection( System.Collections.IList l, int maxCapacity) : base(new BasePurchaseOrderInfoCollection(l, maxCapacity))
		{
		}

		/// <summary>
		/// Creates a new <b>PurchaseOrderInfoCollection</b> instance with an ArrayList containing the given list of objects
		/// and sets the collection as the list of a given objects target field.
		/// </summary>
		/// <param name="l">A list of a objects defined in the <see cref="BrariVan.Core.BOM.Purchasing">BrariVan.Core.BOM.Purchasing</see>
		///		namespace.</param>
		/// <param name="source">The source object from which the target list will be set.</param>
		/// <param name="targetFieldName">The name of the list field to be set with this collection in the target object.</param>
		/// <remarks>For example, suppose you have a collection of PurchaseOrderInfo objects and these PurchaseOrderInfo objects have a
		/// a parent PurchaseOrder, in which a collection of PurchaseOrderInfo objects is stored. You could create a
		/// <b>PurchaseOrderInfoCollection</b> that stores existing PurchaseOrderInfo objects for a given PurchaseOrderInfo like so: <br>
		/// <b>PurchaseOrderInfoCollection</b> list = new <b>PurchaseOrderInfoCollection</b>(PurchaseOrderInfo.PurchaseOrders,
		///		<i>PurchaseOrderInfo</i>, "PurchaseOrderInfo")</c>
		/// </remarks>
		public PurchaseOrderInfoCollection(System.Collections.IList l, object source, string targetFieldName) : base(new BasePurchaseOrderInfoCollection(l, source, targetFieldName))
		{
		}

		/// <summary>
		/// The key string is ignored; every call returns a fresh empty PurchaseOrderInfo, so such
		/// placeholders all carry the default id.
		/// </summary>
		public override object GetNullRepresentation(string keyString)
		{
			PurchaseOrderInfo nullRepObj = new PurchaseOrderInfo();
			return nullRepObj;
		}


	}

	/// <summary>
	/// A collection that stores <see cref="PurchaseOrderInfo"/> objects.
	/// </summary>
	[Serializable]
	internal class BasePurchaseOrderInfoCollection : BOMCollection<PurchaseOrderInfo>
	{
		/// <summary>
		/// Creates a new empty <b>PurchaseOrderInfoCollection</b> instance.
		/// </summary>		
		internal BasePurchaseOrderInfoCollection() 
		{
		}

		/// <summary>
		/// Creates a new <b>PurchaseOrderInfoCollection</b> instance with an ArrayList containing the given list of objects.
		/// </summary>
		/// <param name="l">A list of a objects defined in the <see cref="BrariVan.Core.BOM.Purchasing">BrariVan.Core.BOM.Purchasing</see>
		///		namespace.</param>
		internal BasePurchaseOrderInfoCollection( IList l) : base(l)
		{
		}

		/// <summary>
		/// Creates a new <b>PurchaseOrderInfoCollection</b> instance with an ArrayList containing the given list of objects
		/// and restricting the ArrayList's capacity to the maximum initial capacity specified.
		/// </summary>
		/// <param name="l">A list of a objects defined in the <see cref="BrariVan.Core.BOM.Purchasing">BrariVan.Core.BOM.Purchasing</see>
		///		namespace.</param>
		/// <param name="maxCapacity">The maximum initial capacity allowed for the backing ArrayList.</param>
		internal BasePurchaseOrderInfoCollection( System.Collections.IList l, int maxCapacity) : base(l, maxCapacity)
		{
		}

		/// <summary>
		/// Creates a new <b>PurchaseOrderInfoCollection</b> instance with an ArrayList containing the given list of objects
		/// and sets the collection as the list of a given objects target field.
		/// </summary>
		/// <param name="l">A list of a objects defined in the <see cref="BrariVan.Core.BOM.Purchasing">BrariVan.Core.BOM.Purchasing</see>
		///		namespace.</param>
		/// <param name="source">The source object from which the target list will be set.</param>
		/// <param name="targetFieldName">The name of the list field to be set with this collection in the target object.</param>
		/// <remarks>For example, suppose you have a collection of PurchaseOrderInfo objects and these PurchaseOrderInfo objects have a
		/// a parent PurchaseOrder, in which a collection of PurchaseOrderInfo objects is stored. You could create a
		/// <b>PurchaseOrderInfoCollection</b> that stores existing PurchaseOrderInfo objects for a given PurchaseOrderInfo like so: <br>
		/// <b>PurchaseOrderInfoCollection</b> list = new <b>PurchaseOrderInfoCollection</b>(PurchaseOrderInfo.PurchaseOrders,
		///		<i>PurchaseOrderInfo</i>, "PurchaseOrderInfo")</c>
		/// </remarks>
		internal BasePurchaseOrderInfoCollection( System.Collections.IList l, object source, string targetFieldName) : base(l, source, targetFieldName)
		{
		}

	}
}
