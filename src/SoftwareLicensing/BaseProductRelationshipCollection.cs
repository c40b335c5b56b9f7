/*
 * An internal typed BOMCollection of ProductRelationship items whose constructors only pass the
 * list, capacity, or owner object and field name on to the base class.
 */
using System;
using System.Collections;

namespace BrariVan.Core.BOM.SoftwareLicensing
{
	[Serializable]
	internal class BaseProductRelationshipCollection : BOMCollection<ProductRelationship>
	{
		internal BaseProductRelationshipCollection()
		{
		}
		
		internal BaseProductRelationshipCollection(IList l)
			: base(l)
		{
		}
		
		internal BaseProductRelationshipCollection(IList l, int maxCapacity)
			: base(l, maxCapacity)
		{
		}
		
		internal BaseProductRelationshipCollection(IList l, object source, string targetFieldName)
			: base(l, source, targetFieldName)
		{
		}
	}
}
