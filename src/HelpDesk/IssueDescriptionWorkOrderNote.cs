using System;

namespace BrariVan.Core.BOM.HelpDesk
{
    /// <summary>
    /// Represents an issue description note of a work order. 
    /// </summary>
	[Serializable]
    [GenerateDAO(false,"WorkOrderNote.hbm.xml")]
	public class IssueDescriptionWorkOrderNote : WorkOrderNote
	{
        #region constructors

        /// <summary>
        /// Constructs this BrariVan.Core.BOM.HelpDesk.IssueDescriptionWorkOrderNote object
        /// </summary>
        private IssueDescriptionWorkOrderNote()
            : base()
		{ }

        /// <summary>
        /// Constructs this BrariVan.Core.BOM.HelpDesk.IssueDescriptionWorkOrderNote object
        /// </summary>
        public IssueDescriptionWorkOrderNote(String createdBy)
            : base(createdBy)
		{ }

        /// <summary>
        /// Constructs this BrariVan.Core.BOM.HelpDesk.IssueDescriptionWorkOrderNote object
        /// </summary>
        public IssueDescriptionWorkOrderNote(String createdBy, System.DateTime createdDate)
            : base(createdBy, createdDate)
		{ }

        #endregion constructors

        /// <summary>
        /// Gets the type of work order note this instance represents
        /// </summary>
        public override WorkOrderNoteType WorkOrderNoteType
        {
            get
            {
                // The type is fixed per class, so issue description notes always report
                // IssueDescription. The constructor with no arguments is private, so callers
                // outside the class must name a creator.
                return WorkOrderNoteType.IssueDescription;
            }
        }

		/// <summary>
		/// Gets the string representation of this object.
		/// </summary>
		/// <returns>A string representation of this object.</returns>
		public override string  ToString()
		{
			return "IssueDescriptionWorkOrderNote:" + this.Id;
		}

        #region protected methods

        /// <summary>
        /// Gets a new instance of this WorkOrderNote
        /// </summary>
        /// <param name="createdBy">The creator of the new object</param>
        /// <returns>The new Instance</returns>
        protected override WorkOrderNote GetNewInstance(string createdBy)
        {
            // Only the creator is passed to the new note. The override returns this subclass, so
            // the new note stays an issue description.
            return new IssueDescriptionWorkOrderNote(createdBy);
        }

        #endregion protected methods
    }
}
