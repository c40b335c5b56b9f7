/*
 * A bindable list of ProgramRelationship items that can wrap a BaseProgramRelationshipCollection
 * built over an existing IList.
 */
using System;
using System.Collections;

namespace BrariVan.Core.BOM.SoftwareLicensing
{
	[Serializable]
	public class ProgramRelationshipCollection : BindingCollection<ProgramRelationship>
	{
		public ProgramRelationshipCollection()
		{
		}
		
		public ProgramRelationshipCollection(IList l)
			: base(new BaseProgramRelationshipCollection(l))
		{
		}
		
		public ProgramRelationshipCollection(IList l, int maxCapacity)
			: base(new BaseProgramRelationshipCollection(l, maxCapacity))
		{
		}
		
		/// <summary>
		/// Passes the owner object and field name to the inner collection along with the list.
		/// </summary>
		public ProgramRelationshipCollection(IList l, object source, string targetFieldName)
			: base(new BaseProgramRelationshipCollection(l, source, targetFieldName))
		{
		}
	}
}
