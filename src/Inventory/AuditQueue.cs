using System;
using System.ComponentModel;
using BrariVan.Utility.Common;
using BrariVan.Core.BOM.Inventory;

namespace BrariVan.Core.BOM.Inventory
{
    /// <summary>
    /// This is a queued audit for one asset. Its Id and Asset have no setters.
    /// </summary>
    [Serializable()]
    [GenerateDAO(false)]
    public class AuditQueue : INotifyPropertyChanged, IEditableObject, IBOMObjectWithId
    {
        #region Private Members
        private EditableObjectHelper _editableObjectHelper;
        /// <summary>
        /// (NHibernate identifer field) AuditQueue ID.
        /// </summary>
        private int _id;
        /// <summary>
        /// AuditQueue Asset.
        /// </summary>
        private Asset _asset;
        /// <summary>
        /// AuditQueue ExecutionDate.
        /// </summary>
        private Nullable<DateTime> _executionDate;
        /// <summary>
        /// AuditQueue CompletedDate.
        /// </summary>
        private Nullable<DateTime> _completedDate;
        /// <summary>
        /// AuditQueue Status.
        /// </summary>
        private AuditQueueStatus _status;

        /// <summary>
        /// AuditQueue AuditNowBatchId.
        /// </summary>
        private Int32 _auditNowBatchId;
        /// <summary>
        /// This field has no documentation of its own. Its only rule is set in ExtendedInfo, where
        /// an empty string becomes null.
        /// </summary>
        private string _extendedInfo;
        #endregion  Private Members

        #region INotifyPropertyChanged members

        /// <summary>
        /// Subscribers are not serialized with the object.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        #endregion //INotifyPropertyChanged members
        #region Constructor(s)
        /// <summary>
        /// Default constructor.
        /// </summary>
        /// <remarks>
        /// Creates a new <see cref="BrariVan.Core.BOM.Inventory.AuditQueue"/> instance.
        /// </remarks>
        public AuditQueue()
        {
            _editableObjectHelper = new EditableObjectHelper(this);
        }

        #endregion  Constructor(s)

        #region Public Methods
        #region Basic Accessors

        /// <summary>
        /// Returns AuditQueue id identifier.
        /// </summary>
        public virtual int Id
        {
            get { return this._id; }
        }

        /// <summary>
        /// Returns AuditQueue Asset.
        /// </summary>
        /// <value>AuditQueue Asset.</value>
        public virtual Asset Asset
        {
            get
            { return this._asset; }
        }

        /// <summary>
        /// Gets or sets AuditQueue ExecutionDate.
        /// </summary>
        /// <value>AuditQueue ExecutionDate.</value>
        public virtual Nullable<DateTime> ExecutionDate
        {
            get
            {
                if (!this._executionDate.HasValue || ! this._executionDate.HasValue)
                {
                    return _executionDate;}
                else
                {
                    return new Nullable<DateTime>(this._executionDate.Value.ToLocalTime());
                }
            }

            set
            {
                if (!ValueUtility.AreValuesEqual(value, this._executionDate))
                {
                    if (!value.HasValue || !value.HasValue)
                    {
                        _executionDate = value;}
                    else
                    {
                        // The value is stored in UTC, so the raw field never holds local time.
                        _executionDate = new Nullable<DateTime>(value.Value.ToUniversalTime());
                    }
                    NotifyPropertyChanged("ExecutionDate");
                }
            }
        }

        /// <summary>
        /// Gets or sets AuditQueue CompletedDate.
        /// </summary>
        /// <value>AuditQueue CompletedDate.</value>
        public virtual Nullable<DateTime> CompletedDate
        {
            get
            {
                if (!this._completedDate.HasValue || ! this._completedDate.HasValue)
                {
                    return _completedDate;}
                else
                {
                    return new Nullable<DateTime>(this._completedDate.Value.ToLocalTime());
                }
            }

            set
            {
                if (!ValueUtility.AreValuesEqual(value, this._completedDate))
                {
                    if (!value.HasValue || !value.HasValue)
                    {
                        _completedDate = value;}
                    else
                    {
                        _completedDate = new Nullable<DateTime>(value.Value.ToUniversalTime());
                    }
                    NotifyPropertyChanged("CompletedDate");
                }
            }
        }

        /// <summary>
        /// Gets or sets AuditQueue Status.
        /// </summary>
        /// <value>AuditQueue Status.</value>
        public virtual AuditQueueStatus Status
        {
            get
            { return this._status; }

            set
            {
                if (!ValueUtility.AreValuesEqual(value, this._status))
                {
                    _status = value;
                    NotifyPropertyChanged("Status");
                }
            }
        }/// <summary>
        /// Gets or sets AuditQueue AuditNowBatchId.
        /// </summary>
        /// <value>AuditQueue AuditNowBatchId.</value>
        public int AuditNowBatchId
        {
            get
            { return this._auditNowBatchId; }

            set
            {
                if (!ValueUtility.AreValuesEqual(value, this._auditNowBatchId))
                {
                    _auditNowBatchId = value;
                    NotifyPropertyChanged("AuditNowBatchId");
                }
            }
        }

        public string ExtendedInfo
        {
            get { return _extendedInfo; }
            set
            {
                // The comparison uses the raw incoming value, before an empty string is turned
                // into null.
                if (!ValueUtility.AreValuesEqual(value, this._extendedInfo))
                {
                    // An empty string is stored as null, so reading ExtendedInfo never returns an
                    // empty string.
                    _extendedInfo = (value == String.Empty) ? null : value;
                    NotifyPropertyChanged("ExtendedInfo");
                }
            }
        }
        #endregion  Basic Accessors
        #region Clone

        /// <summary>
        /// Returns a deep copy of this instance.
        /// </summary>
        /// <returns>
        /// A new <see cref="BOM.Inventory.AuditQueue"/> instance that is a
        /// deep copy of this instance.
        /// </returns>
        /// <seealso cref="Clone(Boolean)"/>
        /// <seealso cref="Clone(Boolean, Boolean)"/>
        public AuditQueue Clone()
        {
            return Clone(true, false);
        }

        /// <summary>
        /// Control cloning.
        /// </summary>
        /// <param name="deepClone">
        /// If <b>true</b>, a deep copy of the object is made;
        /// otherwise a shallow copy is made.
        /// </param>
        /// <returns>
        /// A new <see cref="BOM.Inventory.AuditQueue"/> instance that is a
        /// copy of this instance.
        /// </returns>
        /// <seealso cref="Clone()"/>
        /// <seealso cref="Clone(Boolean, Boolean)"/>
        public AuditQueue Clone(bool deepClone)
        {
            return Clone(deepClone, false);
        }

        /// <summary>
        /// Control cloning.
        /// </summary>
        /// <param name="deepClone">
        /// If <b>true</b>, a deep copy of the object is made;
        /// otherwise a shallow copy is made.
        /// </param>
        /// <param name="clearId">
        /// If <b>true</b>, the cloned instance's id is not copied
        /// and the cloned instance will be a new BOM object
        /// that will be inserted into the database when its
        /// parent object is saved.
        /// </param>
        /// <returns>
        /// A new <see cref="BOM.Inventory.AuditQueue"/> instance that is a
        /// copy of this instance.
        /// </returns>
        /// <seealso cref="Clone()"/>
        /// <seealso cref="Clone(Boolean)"/>
        public AuditQueue Clone(bool deepClone, bool clearId)
        {
            AuditQueue newAuditQueue = new AuditQueue();
            if (!clearId)
            {
                newAuditQueue._id = this._id;
            }
            //Notice: _asset is intentionally not copied.
            newAuditQueue._executionDate = this._executionDate;
            newAuditQueue._completedDate = this._completedDate;
            newAuditQueue._status = this._status;
            newAuditQueue._auditNowBatchId = this._auditNowBatchId;
            newAuditQueue._extendedInfo = this._extendedInfo;
            return newAuditQueue;
        }
        #endregion  Clone
        #region Begin Edit/Cancel Edit/End Edit

        /// <summary>
        /// Begins an edit on an object.
        /// </summary>
        /// <seealso cref="IEditableObject"/>
        public void BeginEdit()
        {
            _editableObjectHelper.BeginEdit();
        }

        /// <summary>
        /// Cancels an edit on an object.
        /// </summary>
        /// <seealso cref="IEditableObject"/>
        public void CancelEdit()
        {
            _editableObjectHelper.CancelEdit();
        }

        /// <summary>
        /// Ends an edit on an object.
        /// </summary>
        /// <seealso cref="IEditableObject"/>
        public void EndEdit()
        {
            _editableObjectHelper.EndEdit();
        }
        #endregion  Begin Edit/Cancel Edit/End Edit
        #region Property Changed Notification

        /// <summary>
        /// Sends a notification that an object has been changed.
        /// </summary>
        /// <param name="eventInformation">
        /// Information about this event.
        /// </param>
        private void NotifyPropertyChanged(String eventInformation)
        {
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(eventInformation));
            }
        }
        #endregion  Property Changed Notification
        #endregion  Public Methods
    }
}
