using System;

namespace BrariVan.Core.BOM.HelpDesk
{
    /// <summary>
    /// Represents a technician's log. 
    /// </summary>
	[Serializable]
    [GenerateDAO(false,"WorkOrderNote.hbm.xml")]
	public class TechnicianWorkOrderNote : WorkOrderNote
	{
        #region constructors

        /// <summary>
        /// Constructs this BrariVan.Core.BOM.HelpDesk.TechnicianWorkOrderNote object
        /// </summary>
        private TechnicianWorkOrderNote()
            : base()
		{ }

        /// <summary>
        /// Constructs this BrariVan.Core.BOM.HelpDesk.TechnicianWorkOrderNote object
        /// </summary>
        public TechnicianWorkOrderNote(String createdBy)
            : base(createdBy)
		{ }

        /// <summary>
        /// Constructs this BrariVan.Core.BOM.HelpDesk.TechnicianWorkOrderNote object
        /// </summary>
        public TechnicianWorkOrderNote(String createdBy, System.DateTime createdDate)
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
                // The type comes from the class alone; a note's kind can only change by creating a
                // different subclass. Code outside the class must use a constructor that takes a
                // creator.
                return WorkOrderNoteType.TechnicianNote;
            }
        }

		/// <summary>
		/// Gets the string representation of this object.
		/// </summary>
		/// <returns>A string representation of this object.</returns>
		public override string  ToString()
		{
			return "TechnicianWorkOrderNote:" + this.Id;
		}

        #region protected methods

        /// <summary>
        /// Gets a new instance of this WorkOrderNote
        /// </summary>
        /// <param name="createdBy">The creator of the new object</param>
        /// <returns>The new Instance</returns>
        protected override WorkOrderNote GetNewInstance(string createdBy)
        {
            // Only the creator is passed on. The new instance keeps the technician kind because
            // this override returns this subclass.
            return new TechnicianWorkOrderNote(createdBy);
        }

        #endregion protected methods
    }
}
