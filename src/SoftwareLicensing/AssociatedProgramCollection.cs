/*
 * A bindable list of AssociatedProgram items, with lookups by program Id and constructors that
 * wrap an existing IList.
 */
using System;
using System.Collections;

namespace BrariVan.Core.BOM.SoftwareLicensing
{
	[Serializable]
	public class AssociatedProgramCollection : BindingCollection<AssociatedProgram>
	{
		/// <summary>
		/// Returns the first item whose program relationship has this Id; items with no
		/// relationship are skipped, and null means no match.
		/// </summary>
		public AssociatedProgram FindBasedOnProgramId(int programId)
		{
			foreach (AssociatedProgram dependency in this)
			{
				if (dependency.ProgramRelationship != null && dependency.ProgramRelationship.Id == programId)
				{
					return dependency;
				}
			}
			
			return null;
		}
		
		/// <summary>
		/// Follows the order of programIds and drops Ids with no match; for the Ids {4, 2, 4} with
		/// both present, Add is called three times, twice for the same item.
		/// </summary>
		public AssociatedProgramCollection FindBasedOnProgramIds(IdCollection programIds)
		{
			AssociatedProgramCollection associatedPrograms = new AssociatedProgramCollection();
			AssociatedProgram associatedProgram;
			
			foreach (int programId in programIds)
			{
				associatedProgram = FindBasedOnProgramId(programId);
				
				if (associatedProgram != null)
				{
					associatedPrograms.Add(associatedProgram);
				}
			}
			
			return associatedPrograms;
		}
		
        public AssociatedProgramCollection()
		{
		}
		
        public AssociatedProgramCollection(IList l)
			: base(new BaseAssociatedProgramCollection(l))
		{
		}
		
        public AssociatedProgramCollection(IList l, int maxCapacity)
			: base(new BaseAssociatedProgramCollection(l, maxCapacity))
		{
		}
		
        public AssociatedProgramCollection(IList l, object source, string targetFieldName)
			: base(new BaseAssociatedProgramCollection(l, source, targetFieldName))
		{
		}

	}
}
