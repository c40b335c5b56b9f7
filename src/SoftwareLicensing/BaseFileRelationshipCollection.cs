/*
 * An internal typed BOMCollection of FileRelationship items whose constructors only pass the list,
 * capacity, or owner object and field name on to the base class.
 */
using System;
using System.Collections;

namespace BrariVan.Core.BOM.SoftwareLicensing
{
	[Serializable]
	internal class BaseFileRelationshipCollection : BOMCollection<FileRelationship>
	{
		internal BaseFileRelationshipCollection()
		{
		}
		
		internal BaseFileRelationshipCollection(IList l)
			: base(l)
		{
		}
		
		internal BaseFileRelationshipCollection(IList l, int maxCapacity)
			: base(l, maxCapacity)
		{
		}
		
		internal BaseFileRelationshipCollection(IList l, object source, string targetFieldName)
			: base(l, source, targetFieldName)
		{
		}
	}
}
