/*
 * An internal typed BOMCollection of LineItemRelationship items whose constructors only pass the
 * list, capacity, or owner object and target field name on to the base class.
 */
using System;
using System.Collections;

namespace BrariVan.Core.BOM.SoftwareLicensing
{
	[Serializable]
	internal class BaseLineItemRelationshipCollection : BOMCollection<LineItemRelationship>
	{
		internal BaseLineItemRelationshipCollection()
		{
		}
		
		internal BaseLineItemRelationshipCollection(IList l)
			: base(l)
		{
		}
		
		internal BaseLineItemRelationshipCollection(IList l, int maxCapacity)
			: base(l, maxCapacity)
		{
		}
		
		internal BaseLineItemRelationshipCollection(IList l, object source, string targetFieldName)
			: base(l, source, targetFieldName)
		{
		}
	}
}
