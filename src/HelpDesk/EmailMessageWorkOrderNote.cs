namespace BrariVan.Core.BOM.HelpDesk
{
    using System;

    // this class is exactly like WorkOrderNote.  It was created for NH so that we can have two classes that are mapped
    // to the same table
    [Serializable]
    [GenerateDAO(false, "WorkOrderNote.hbm.xml")]
    public class EmailMessageWorkOrderNote : WorkOrderNote, IBOMObjectWithId
    {
        #region Constructors

        /// <summary>
        /// Private parameterless constructor, left for the mapper.
        /// </summary>
        EmailMessageWorkOrderNote() {}

        public EmailMessageWorkOrderNote(string createdBy)
            : base(createdBy) {}

        public EmailMessageWorkOrderNote(string createdBy, MessageNoteState messageNoteState)
            : base(createdBy, messageNoteState) {}

        public EmailMessageWorkOrderNote(string createdBy, DateTime createdDate)
            : base(createdBy, createdDate) {}

        #endregion Constructors

        /// <summary>
        /// Always returns EmailMessage, ignoring the stored field.
        /// </summary>
        public override WorkOrderNoteType WorkOrderNoteType
        {
            get { return WorkOrderNoteType.EmailMessage; }
        }

        public override string ToString()
        {
            return "EmailMessageWorkOrderNote:" + Id;
        }

        /// <summary>
        /// Makes the inherited Clone produce an EmailMessageWorkOrderNote.
        /// </summary>
        protected override WorkOrderNote GetNewInstance(string createdBy)
        {
            return new EmailMessageWorkOrderNote(createdBy);
        }
    }
}
