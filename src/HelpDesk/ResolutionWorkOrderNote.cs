using System;


namespace BrariVan.Core.BOM.HelpDesk
{
    /// <summary>
    /// Represents a resolution note of a work order. 
    /// </summary>
	[Serializable]
    [GenerateDAO(false,"WorkOrderNote.hbm.xml")]
	public class ResolutionWorkOrderNote : WorkOrderNote
	{
        #region constructors

        /// <summary>
        /// Constructs this BrariVan.Core.BOM.HelpDesk.ResolutionWorkOrderNote object
        /// </summary>
        private ResolutionWorkOrderNote()
            : base()
		{ }

        /// <summary>
        /// Constructs this BrariVan.Core.BOM.HelpDesk.ResolutionWorkOrderNote object
        /// </summary>
        public ResolutionWorkOrderNote(String createdBy)
            : base(createdBy)
		{ }

        /// <summary>
        /// Constructs this BrariVan.Core.BOM.HelpDesk.ResolutionWorkOrderNote object
        /// </summary>
        public ResolutionWorkOrderNote(String createdBy, System.DateTime createdDate)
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
                // The value is fixed by the class, so a resolution note cannot report another
                // type. The constructor that takes no arguments is private, so code outside the
                // class must supply a creator.
                return WorkOrderNoteType.Resolution;
            }
        }

		/// <summary>
		/// Gets the string representation of this object.
		/// </summary>
		/// <returns>A string representation of this object.</returns>
		public override string  ToString()
		{
			return "ResolutionWorkOrderNote:" + this.Id;
		}

        #region protected methods

        /// <summary>
        /// Gets a new instance of this WorkOrderNote
        /// </summary>
        /// <param name="createdBy">The creator of the new object</param>
        /// <returns>The new Instance</returns>
        protected override WorkOrderNote GetNewInstance(string createdBy)
        {
            // The creator is passed on, but no other state of this note is carried into the new
            // instance. Returning this subclass keeps the copy a resolution note.
            return new ResolutionWorkOrderNote(createdBy);
        }

        #endregion protected methods
    }
}
