/*
 * A bindable list of AssociatedFile items, with lookups by file Id and constructors that wrap an
 * existing IList.
 */
using System;
using System.Collections;

namespace BrariVan.Core.BOM.SoftwareLicensing
{
	[Serializable]
	public class AssociatedFileCollection : BindingCollection<AssociatedFile>
	{
		/// <summary>
		/// Returns the first item whose file relationship has this Id; items with no relationship
		/// are skipped, and null means no match.
		/// </summary>
		public AssociatedFile FindBasedOnFileId(int fileId)
		{
			foreach (AssociatedFile dependency in this)
			{
				if (dependency.FileRelationship != null && dependency.FileRelationship.Id == fileId)
				{
					return dependency;
				}
			}
			
			return null;
		}
		
		/// <summary>
		/// Keeps the order of fileIds and skips Ids with no match; a repeated Id is looked up and
		/// added again.
		/// </summary>
		public AssociatedFileCollection FindBasedOnFileIds(IdCollection fileIds)
		{
			AssociatedFileCollection associatedFiles = new AssociatedFileCollection();
			AssociatedFile associatedFile;
			
			foreach (int fileId in fileIds)
			{
				associatedFile = FindBasedOnFileId(fileId);
				
				if (associatedFile != null)
				{
					associatedFiles.Add(associatedFile);
				}
			}
			
			return associatedFiles;
		}
		
		public AssociatedFileCollection()
		{
		}
		
		public AssociatedFileCollection(IList l)
			: base(new BaseAssociatedFileCollection(l))
		{
		}
		
		public AssociatedFileCollection(IList l, int maxCapacity)
			: base(new BaseAssociatedFileCollection(l, maxCapacity))
		{
		}
		
		public AssociatedFileCollection(IList l, object source, string targetFieldName)
			: base(new BaseAssociatedFileCollection(l, source, targetFieldName))
		{
		}
	}
}
