using System.Collections;
using System;

namespace BrariVan.Core.BOM
{
	/// <summary>
	/// BindingCollection for the FileAttachment class.
	/// </summary>
	[Serializable]
	public class FileAttachmentCollection : BindingCollection<FileAttachment>
	{
		/// <summary>
		/// Empty collection with no backing list, capacity limit or owner.
		/// </summary>
		public FileAttachmentCollection()
		{}

        public FileAttachmentCollection(IList l)
            : base(new BaseFileAttachmentCollection(l))
        { }

		/// <summary>
		/// Constructs a FileAttachment collection with a maximum capacity.
		/// </summary>
		/// <param name="maxCapacity">The capacity limit.</param>
        public FileAttachmentCollection(IList l, int maxCapacity)
            : base(new BaseFileAttachmentCollection(l, maxCapacity))
        { }

        /// <summary>
        /// Items added get source written into the field named by targetFieldName.
        /// </summary>
        public FileAttachmentCollection(IList l, object source, string targetFieldName)
            : base(new BaseFileAttachmentCollection(l, source, targetFieldName))
        { }
	}
}
