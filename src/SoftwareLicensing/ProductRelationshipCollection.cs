/*
 * A bindable list of ProductRelationship items that can wrap a BaseProductRelationshipCollection
 * built over an existing IList.
 */
using System;
using System.Collections;

namespace BrariVan.Core.BOM.SoftwareLicensing
{
	[Serializable]
	public class ProductRelationshipCollection : BindingCollection<ProductRelationship>
	{
		public ProductRelationshipCollection()
		{
		}
		
		public ProductRelationshipCollection(IList l)
			: base(new BaseProductRelationshipCollection(l))
		{
		}
		
		public ProductRelationshipCollection(IList l, int maxCapacity)
			: base(new BaseProductRelationshipCollection(l, maxCapacity))
		{
		}
		
		/// <summary>
		/// Passes the owner object and field name to the inner collection along with the list.
		/// </summary>
		public ProductRelationshipCollection(IList l, object source, string targetFieldName)
			: base(new BaseProductRelationshipCollection(l, source, targetFieldName))
		{
		}
	}
}
