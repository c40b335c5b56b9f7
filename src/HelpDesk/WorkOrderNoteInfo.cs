using System;
using System.Diagnostics.CodeAnalysis;
using BrariVan.Core.BOM.Common;
using BrariVan.Framework.ErrorHandling;
using BrariVan.Utility.Common;
using BrariVan.Utility.Filter;

namespace BrariVan.Core.BOM.HelpDesk
{
    /// <summary>
    /// A work order note information object. 
    /// </summary>
    [Serializable]
    public class WorkOrderNoteInfo : IBOMInfoObjectWithId, IIdentifiable<int>
    {
        // *******************************************************
        // Constants
        // *******************************************************
        // *******************************************************
        // Static Members
        // *******************************************************
        // *******************************************************
        // Class Variables
        // *******************************************************
        #region Id
        private int _id;
        #endregion

        #region WorkOrderNoteType
        /// <summary>
        /// No setter or constructor here assigns these fields, so from this class's public surface
        /// the info object is read-only.
        /// </summary>
        private WorkOrderNoteType _workOrderNoteType;
        #endregion

        #region Text
        private string _text;
        #endregion

        #region CreatedBy
        private string _createdBy;
        #endregion

        #region CreatedDate
        private DateTime _createdDate;
        #endregion

        #region WorkOrderId
        private int _workOrderId;
        #endregion
 
        // *******************************************************
        // Constructor
        // *******************************************************

        #region Constructor
        /// <summary>
        /// Initializes a new instance of the <see cref="WorkOrderNoteInfo"/> class.
        /// </summary>
        public WorkOrderNoteInfo()
            : base()
        {
        }
        #endregion

        // *******************************************************
        // Properties
        // *******************************************************

        #region Properties

        #region Id
        /// <summary>
        /// Gets the Id.
        /// </summary>
        /// <value>The Id.</value>
        public virtual int Id
        {
            get
            {
                return _id;
            }
        }
        #endregion

        #region WorkOrderNoteType
        /// <summary>
        /// Gets the type of the note.
        /// </summary>
        /// <value>The type of the note.</value>
        public virtual WorkOrderNoteType WorkOrderNoteType
        {
            get
            {
                return _workOrderNoteType;
            }
        }

        #endregion

        #region Text
        /// <summary>
        /// Gets the note's text.
        /// </summary>
        /// <value>The text.</value>
        public virtual string Text
        {
            get
            {
                return _text;
            }
        }
        #endregion

        #region CreatedBy
        /// <summary>
        /// Gets the name of the user who created the note.
        /// </summary>
        /// <value>The created by.</value>
        public virtual string CreatedBy
        {
            get
            {
                return _createdBy;
            }
        }
        #endregion

        #region CreatedDate
        /// <summary>
        /// Gets the date the note was created.
        /// </summary>
        /// <value>The created date.</value>
        public virtual DateTime CreatedDate
        {
            get
            {
                // Converted on every read. DateTime.ToLocalTime treats a value of Kind Unspecified
                // as UTC, so a stored 14:00 read on a machine at UTC+2 returns 16:00. A value
                // already of Kind Local is returned unchanged.
                return _createdDate.ToLocalTime();
            }
        }
        #endregion

        #region WorkOrderId
        /// <summary>
        /// Gets the work order id.
        /// </summary>
        /// <value>The work order id.</value>
        public virtual int WorkOrderId
        {
            get
            {
                // Returned as stored; nothing here ties this id to a loaded work order.
                return _workOrderId;
            }
        }
        #endregion
        #endregion

        // *******************************************************
        // Methods
        // *******************************************************

        #region Methods
        #region ToString
        /// <summary>
        /// Returns a <see cref="System.String"/> that represents this instance.
        /// </summary>
        /// <returns>
        /// A <see cref="System.String"/> that represents this instance.
        /// </returns>
        public override string ToString()
        {
            // There is no space after the colon, and a newly constructed note, whose Id is 0,
            // prints "WorkOrderNoteInfo:0".
            return "WorkOrderNoteInfo:" + Id;
        }
        #endregion
        #endregion

        // *******************************************************
        // Private Methods
        // *******************************************************

    }
}
