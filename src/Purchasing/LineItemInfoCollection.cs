using System;
using System.Collections;
using System.Collections.Generic;
using BrariVan.Utility.Common;

namespace BrariVan.Core.BOM.Purchasing
{
	/// <summary>
	/// A collection that stores <see cref="LineItemInfo"/> objects.
	/// </summary>
	[Serializable]
	public class LineItemInfoCollection : BindingCollection<LineItemInfo>
	{
		/// <summary>
		/// Creates a new empty <b>LineItemInfoCollection</b> instance.
		/// </summary>		
		public LineItemInfoCollection()
		{
		}

		/// <summary>
		/// Creates a new <b>LineItemInfoCollection</b> instance with an ArrayList containing the given list of objects.
		/// </summary>
		/// <param name="l">A list of a objects defined in the <see cref="BrariVan.Core.BOM.Purchasing">BrariVan.Core.BOM.Purchasing</see>
		///		namespace.</param>
		public LineItemInfoCollection(System.Collections.IList l) : base(new BaseLineItemInfoCollection(l))
		{
		}

		/// <summary>
		/// Creates a new <b>LineItemInfoCollection</b> instance with an ArrayList containing the given list of objects
		/// and restricting the ArrayList's capacity to the maximum initial capacity specified.
		/// </summary>
		/// <param name="l">A list of a objects defined in the <see cref="BrariVan.Core.BOM.Purchasing">BrariVan.Core.BOM.Purchasing</see>
		///		namespace.</param>
		/// <param name="maxCapacity">The maximum initial capacity allowed for the backing ArrayList.</param>
		public LineItemInfoCollection(System.Collections.IList l, int maxCapacity) : base(new BaseLineItemInfoCollection(l, maxCapacity))
		{
		}

		/// <summary>
		/// Creates a new <b>LineItemInfoCollection</b> instance with an ArrayList containing the given list of objects
		/// and sets the collection as the list of a given objects target field.
		/// </summary>
		/// <param name="l">A list of a objects defined in the <see cref="BrariVan.Core.BOM.Purchasing">BrariVan.Core.BOM.Purchasing</see>
		///		namespace.</param>
		/// <param name="source">The source object from which the target list will be set.</param>
		/// <param name="targetFieldName">The name of the list field to be set with this collection in the target object.</param>
		/// <remarks>For example, suppose you have a collection of LineItemInfo objects and these LineItemInfo objects have a
		/// a parent PurchaseOrder, in which a collection of LineItemInfo objects is stored. You could create a
		/// <b>LineItemInfoCollection</b> that stores existing LineItemInfo objects for a given PurchaseOrder like so: <br>
		/// <b>LineItemInfoCollection</b> list = new <b>LineItemInfoCollection</b>(PurchaseOrderObj.LineItemInfos,
		///		<i>PurchaseOrderObj</i>, "PurchaseOrderObj")</c>
		/// </remarks>
		public LineItemInfoCollection(System.Collections.IList l, object source, string targetFieldName) : base(new BaseLineItemInfoCollection(l, source, targetFieldName))
		{
		}

	}

	/// <summary>
	/// A collection that stores <see cref="LineItemInfo"/> objects.
	/// </summary>
	[Serializable]
	internal class BaseLineItemInfoCollection : BOMCollection<LineItemInfo>
	{
		/// <summary>
		/// Creates a new empty <b>LineItemInfoCollection</b> instance.
		/// </summary>		
		internal BaseLineItemInfoCollection()
		{
		}

		/// <summary>
		/// Creates a new <b>LineItemInfoCollection</b> instance with an ArrayList containing the given list of objects.
		/// </summary>
		/// <param name="l">A list of a objects defined in the <see cref="BrariVan.Core.BOM.Purchasing">BrariVan.Core.BOM.Purchasing</see>
		///		namespace.</param>
		internal BaseLineItemInfoCollection(IList l) : base(l)
		{
		}

		/// <summary>
		/// Creates a new <b>LineItemInfoCollection</b> instance with an ArrayList containing the given list of objects
		/// and restricting the ArrayList's capacity to the maximum initial capacity specified.
		/// </summary>
		/// <param name="l">A list of a objects defined in the <see cref="BrariVan.Core.BOM.Purchasing">BrariVan.Core.BOM.Purchasing</see>
		///		namespace.</param>
		/// <param name="maxCapacity">The maximum initial capacity allowed for the backing ArrayList.</param>
		internal BaseLineItemInfoCollection(System.Collections.IList l, int maxCapacity) : base(l, maxCapacity)
		{
		}

		/// <summary>
		/// Creates a new <b>LineItemInfoCollection</b> instance with an ArrayList containing the given list of objects
		/// and sets the collection as the list of a given objects target field.
		/// </summary>
		/// <param name="l">A list of a objects defined in the <see cref="BrariVan.Core.BOM.Purchasing">BrariVan.Core.BOM.Purchasing</see>
		///		namespace.</param>
		/// <param name="source">The source object from which the target list will be set.</param>
		/// <param name="targetFieldName">The name of the list field to be set with this collection in the target object.</param>
		/// <remarks>For example, suppose you have a collection of LineItemInfo objects and these LineItemInfo objects have a
		/// a parent PurchaseOrder, in which a collection of LineItemInfo objects is stored. You could create a
		/// <b>LineItemInfoCollection</b> that stores existing LineItemInfo objects for a given PurchaseOrder like so: <br>
		/// <b>LineItemInfoCollection</b> list = new <b>LineItemInfoCollection</b>(PurchaseOrderObj.LineItemInfos,
		///		<i>PurchaseOrderObj</i>, "PurchaseOrderObj")</c>
		/// </remarks>
		internal BaseLineItemInfoCollection(System.Collections.IList l, object source, string targetFieldName) : base(l, source, targetFieldName)
		{
		}

	}
}
