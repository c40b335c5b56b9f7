/*
 * An internal typed BOMCollection of ProgramRelationship items whose constructors only pass the
 * list, capacity, or owner object and field name on to the base class.
 */
using System;
using System.Collections;

namespace BrariVan.Core.BOM.SoftwareLicensing
{
	[Serializable]
	internal class BaseProgramRelationshipCollection : BOMCollection<ProgramRelationship>
	{
		internal BaseProgramRelationshipCollection()
		{
		}
		
		internal BaseProgramRelationshipCollection(IList l)
			: base(l)
		{
		}
		
		internal BaseProgramRelationshipCollection(IList l, int maxCapacity)
			: base(l, maxCapacity)
		{
		}
		
		internal BaseProgramRelationshipCollection(IList l, object source, string targetFieldName)
			: base(l, source, targetFieldName)
		{
		}
	}
}
