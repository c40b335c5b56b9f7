using System;
using System.Collections;
using System.Collections.Generic;
using BrariVan.Utility.Common;

namespace BrariVan.Core.BOM.Purchasing
{
	/// <summary>
	/// A collection that stores <see cref="PurchasingProductRelationship"/> objects.
	/// </summary>
	[Serializable]
	public class PurchasingProductRelationshipCollection : BindingCollection<PurchasingProductRelationship>
	{
		/// <summary>
		/// Creates a new empty <b>PurchasingProductRelationshipCollection</b> instance.
		/// </summary>		
		public PurchasingProductRelationshipCollection()
		{
		}

		/// <summary>
		/// Creates a new <b>PurchasingProductRelationshipCollection</b> instance with an ArrayList containing the given list of objects.
		/// </summary>
		/// <param name="l">A list of a objects defined in the <see cref="BrariVan.Core.BOM.Purchasing">BrariVan.Core.BOM.Purchasing</see>
		///		namespace.</param>
		public PurchasingProductRelationshipCollection(System.Collections.IList l) : base(new BasePurchasingProductRelationshipCollection(l))
		{
		}

		/// <summary>
		/// Creates a new <b>PurchasingProductRelationshipCollection</b> instance with an ArrayList containing the given list of objects
		/// and restricting the ArrayList's capacity to the maximum initial capacity specified.
		/// </summary>
		/// <param name="l">A list of a objects defined in the <see cref="BrariVan.Core.BOM.Purchasing">BrariVan.Core.BOM.Purchasing</see>
		///		namespace.</param>
		/// <param name="maxCapacity">The maximum initial capacity allowed for the backing ArrayList.</param>
		public PurchasingProductRelationshipCollection(System.Collections.IList l, int maxCapacity) : base(new BasePurchasingProductRelationshipCollection(l, maxCapacity))
		{
		}

		/// <summary>
		/// Creates a new <b>PurchasingProductRelationshipCollection</b> instance with an ArrayList containing the given list of objects
		/// and sets the collection as the list of a given objects target field.
		/// </summary>
		/// <param name="l">A list of a objects defined in the <see cref="BrariVan.Core.BOM.Purchasing">BrariVan.Core.BOM.Purchasing</see>
		///		namespace.</param>
		/// <param name="source">The source object from which the target list will be set.</param>
		/// <param name="targetFieldName">The name of the list field to be set with this collection in the target object.</param>
		/// <remarks>For example, suppose you have a collection of PurchasingProductRelationship objects and these PurchasingProductRelationship objects have a
		/// a parent Product, in which a collection of PurchasingProductRelationship objects is stored. You could create a
		/// <b>PurchasingProductRelationshipCollection</b> that stores existing PurchasingProductRelationship objects for a given Product like so: <br>
		/// <b>PurchasingProductRelationshipCollection</b> list = new <b>PurchasingProductRelationshipCollection</b>(ProductObj.PurchasingProductRelationships,
		///		<i>ProductObj</i>, "ProductObj")</c>
		/// </remarks>
		public PurchasingProductRelationshipCollection(System.Collections.IList l, object source, string targetFieldName) : base(new BasePurchasingProductRelationshipCollection(l, source, targetFieldName))
		{
		}

	}

	/// <summary>
	/// A collection that stores <see cref="PurchasingProductRelationship"/> objects.
	/// </summary>
	[Serializable]
	internal class BasePurchasingProductRelationshipCollection : BOMCollection<PurchasingProductRelationship>
	{
		/// <summary>
		/// Creates a new empty <b>PurchasingProductRelationshipCollection</b> instance.
		/// </summary>		
		internal BasePurchasingProductRelationshipCollection()
		{
		}

		/// <summary>
		/// Creates a new <b>PurchasingProductRelationshipCollection</b> instance with an ArrayList containing the given list of objects.
		/// </summary>
		/// <param name="l">A list of a objects defined in the <see cref="BrariVan.Core.BOM.Purchasing">BrariVan.Core.BOM.Purchasing</see>
		///		namespace.</param>
		internal BasePurchasingProductRelationshipCollection(IList l) : base(l)
		{
		}

		/// <summary>
		/// Creates a new <b>PurchasingProductRelationshipCollection</b> instance with an ArrayList containing the given list of objects
		/// and restricting the ArrayList's capacity to the maximum initial capacity specified.
		/// </summary>
		/// <param name="l">A list of a objects defined in the <see cref="BrariVan.Core.BOM.Purchasing">BrariVan.Core.BOM.Purchasing</see>
		///		namespace.</param>
		/// <param name="maxCapacity">The maximum initial capacity allowed for the backing ArrayList.</param>
		internal BasePurchasingProductRelationshipCollection(System.Collections.IList l, int maxCapacity) : base(l, maxCapacity)
		{
		}

		/// <summary>
		/// Creates a new <b>PurchasingProductRelationshipCollection</b> instance with an ArrayList containing the given list of objects
		/// and sets the collection as the list of a given objects target field.
		/// </summary>
		/// <param name="l">A list of a objects defined in the <see cref="BrariVan.Core.BOM.Purchasing">BrariVan.Core.BOM.Purchasing</see>
		///		namespace.</param>
		/// <param name="source">The source object from which the target list will be set.</param>
		/// <param name="targetFieldName">The name of the list field to be set with this collection in the target object.</param>
		/// <remarks>For example, suppose you have a collection of PurchasingProductRelationship objects and these PurchasingProductRelationship objects have a
		/// a parent Product, in which a collection of PurchasingProductRelationship objects is stored. You could create a
		/// <b>PurchasingProductRelationshipCollection</b> that stores existing PurchasingProductRelationship objects for a given Product like so: <br>
		/// <b>PurchasingProductRelationshipCollection</b> list = new <b>PurchasingProductRelationshipCollection</b>(ProductObj.PurchasingProductRelationships,
		///		<i>ProductObj</i>, "ProductObj")</c>
		/// </remarks>
		internal BasePurchasingProductRelationshipCollection(System.Collections.IList l, object source, string targetFieldName) : base(l, source, targetFieldName)
		{
		}

	}
}
