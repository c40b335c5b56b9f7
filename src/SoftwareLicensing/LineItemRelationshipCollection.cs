/*
 * A bindable list of LineItemRelationship items that can wrap a BaseLineItemRelationshipCollection
 * built over an existing IList.
 */
using System;
using System.Collections;

namespace BrariVan.Core.BOM.SoftwareLicensing
{
	[Serializable]
	public class LineItemRelationshipCollection : BindingCollection<LineItemRelationship>
	{
		public LineItemRelationshipCollection()
		{
		}
		
		public LineItemRelationshipCollection(IList l)
			: base(new BaseLineItemRelationshipCollection(l))
		{
		}
		
		public LineItemRelationshipCollection(IList l, int maxCapacity)
			: base(new BaseLineItemRelationshipCollection(l, maxCapacity))
		{
		}
		
		/// <summary>
		/// Passes the owner object and target field name to the inner collection along with the
		/// list.
		/// </summary>
		public LineItemRelationshipCollection(IList l, object source, string targetFieldName)
			: base(new BaseLineItemRelationshipCollection(l, source, targetFieldName))
		{
		}
	}
}
