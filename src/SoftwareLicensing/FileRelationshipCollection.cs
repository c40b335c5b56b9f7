/*
 * A bindable list of FileRelationship items that can wrap a BaseFileRelationshipCollection built
 * over an existing IList.
 */
using System;
using System.Collections;

namespace BrariVan.Core.BOM.SoftwareLicensing
{
	[Serializable]
	public class FileRelationshipCollection : BindingCollection<FileRelationship>
	{
		public FileRelationshipCollection()
		{
		}
		
		/// <summary>
		/// The given list is wrapped by the inner collection, not copied into a new one here.
		/// </summary>
		public FileRelationshipCollection(IList l)
			: base(new BaseFileRelationshipCollection(l))
		{
		}
		
		public FileRelationshipCollection(IList l, int maxCapacity)
			: base(new BaseFileRelationshipCollection(l, maxCapacity))
		{
		}
		
		public FileRelationshipCollection(IList l, object source, string targetFieldName)
			: base(new BaseFileRelationshipCollection(l, source, targetFieldName))
		{
		}
	}
}
