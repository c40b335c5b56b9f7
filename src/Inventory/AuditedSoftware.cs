using System;
using System.ComponentModel;
using BrariVan.Utility.Common;
using BrariVan.Core.BOM.Inventory;

namespace BrariVan.Core.BOM.Inventory
{
    /// <summary>
    /// This is software found on one audited asset. Its Id and Asset are read-only here, so they
    /// are set only through fields.
    /// </summary>
    [Serializable()]
    [GenerateDAO(true)]
    public class AuditedSoftware : INotifyPropertyChanged, IEditableObject, IBOMObjectWithId
    {
        #region Private Members
        private EditableObjectHelper _editableObjectHelper;
        /// <summary>
        /// (NHibernate identifer field) AuditedSoftware ID.
        /// </summary>
        private int _id;
        /// <summary>
        /// AuditedSoftware InstalledSoftware.
        /// </summary>
        private InstalledSoftware _installedSoftware;
        /// <summary>
        /// AuditedSoftware Asset.
        /// </summary>
        private Asset _asset;
        /// <summary>
        /// AuditedSoftware InstalledSize.
        /// </summary>
        private Nullable<Int64> _installedSize;
        /// <summary>
        /// AuditedSoftware UsageFrequency.
        /// </summary>
        private string _usageFrequency;
        /// <summary>
        /// AuditedSoftware LastUsedDate.
        /// </summary>
        private Nullable<DateTime> _lastUsedDate;
        /// <summary>
        /// AuditedSoftware SerialNum.
        /// </summary>
        private string _serialNum;
        /// <summary>
        /// AuditedSoftware IsAuthorized.
        /// </summary>
        private Nullable<Char> _isAuthorized;
        /// <summary>
        /// AuditedSoftware SoftwareStatusCategorization.
        /// </summary>
        private SoftwareStatusCategorization _softwareStatusCategorization;
        /// <summary>
        /// AuditedSoftware StatusDate.
        /// </summary>
        private Nullable<DateTime> _statusDate;
        #endregion  Private Members

        #region INotifyPropertyChanged members

        /// <summary>
        /// The event field is excluded from serialization, so subscribers such as UI bindings are
        /// not carried with a serialized copy.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        #endregion //INotifyPropertyChanged members
        #region Constructor(s)
        /// <summary>
        /// Default constructor.
        /// </summary>
        /// <remarks>
        /// Creates a new <see cref="BrariVan.Core.BOM.Inventory.AuditedSoftware"/> instance.
        /// </remarks>
        public AuditedSoftware()
        {
            // Every instance gets its own helper bound to itself. It backs BeginEdit, CancelEdit
            // and EndEdit.
            _editableObjectHelper = new EditableObjectHelper(this);
        }

        #endregion  Constructor(s)

        #region Public Methods
        #region Basic Accessors

        /// <summary>
        /// Returns AuditedSoftware id identifier.
        /// </summary>
        public virtual int Id
        {
            get { return this._id; }
        }

        /// <summary>
        /// Gets or sets AuditedSoftware InstalledSoftware.
        /// </summary>
        /// <value>AuditedSoftware InstalledSoftware.</value>
        public virtual InstalledSoftware InstalledSoftware
        {
            get
            { return this._installedSoftware; }

            set
            {
                // A changed value is stored first and only then announced, so handlers read the
                // new value.
                if (!ValueUtility.AreValuesEqual(value, this._installedSoftware))
                {
                    _installedSoftware = value;
                    NotifyPropertyChanged("InstalledSoftware");
                }
            }
        }

        /// <summary>
        /// Returns AuditedSoftware Asset.
        /// </summary>
        /// <value>AuditedSoftware Asset.</value>
        public virtual Asset Asset
        {
            get
            { return this._asset; }
        }

        /// <summary>
        /// Gets or sets AuditedSoftware InstalledSize.
        /// </summary>
        /// <value>AuditedSoftware InstalledSize.</value>
        public virtual Nullable<Int64> InstalledSize
        {
            get
            { return this._installedSize; }

            set
            {
                if (!ValueUtility.AreValuesEqual(value, this._installedSize))
                {
                    _installedSize = value;
                    NotifyPropertyChanged("InstalledSize");
                }
            }
        }

        /// <summary>
        /// Gets or sets AuditedSoftware UsageFrequency.
        /// </summary>
        /// <value>AuditedSoftware UsageFrequency.</value>
        public virtual string UsageFrequency
        {
            get
            { return this._usageFrequency; }

            set
            {
                if (!ValueUtility.AreValuesEqual(value, this._usageFrequency))
                {
                    _usageFrequency = value;
                    NotifyPropertyChanged("UsageFrequency");
                }
            }
        }

        /// <summary>
        /// Gets or sets AuditedSoftware LastUsedDate.
        /// </summary>
        /// <value>AuditedSoftware LastUsedDate.</value>
        public virtual Nullable<DateTime> LastUsedDate
        {
            get
            {
                if (!this._lastUsedDate.HasValue || ! this._lastUsedDate.HasValue)
                {
                    return _lastUsedDate;}
                else
                {
                    return new Nullable<DateTime>(this._lastUsedDate.Value.ToLocalTime());
                }
            }

            set
            {
                // The equality test compares the incoming local value with the stored UTC value.
                // An unchanged time can therefore still be reconverted and reported as changed.
                if (!ValueUtility.AreValuesEqual(value, this._lastUsedDate))
                {
                    if (!value.HasValue || !value.HasValue)
                    {
                        _lastUsedDate = value;}
                    else
                    {
                        // The value is converted before storing, so the raw field always holds UTC
                        // for non-null values.
                        _lastUsedDate = new Nullable<DateTime>(value.Value.ToUniversalTime());
                    }
                    NotifyPropertyChanged("LastUsedDate");
                }
            }
        }

        /// <summary>
        /// Gets or sets AuditedSoftware SerialNum.
        /// </summary>
        /// <value>AuditedSoftware SerialNum.</value>
        public virtual string SerialNum
        {
            get
            { return this._serialNum; }

            set
            {
                if (!ValueUtility.AreValuesEqual(value, this._serialNum))
                {
                    _serialNum = value;
                    NotifyPropertyChanged("SerialNum");
                }
            }
        }

        /// <summary>
        /// Gets or sets AuditedSoftware IsAuthorized.
        /// </summary>
        /// <value>AuditedSoftware IsAuthorized.</value>
        public virtual Nullable<Char> IsAuthorized
        {
            get
            { return this._isAuthorized; }

            set
            {
                if (!ValueUtility.AreValuesEqual(value, this._isAuthorized))
                {
                    _isAuthorized = value;
                    NotifyPropertyChanged("IsAuthorized");
                }
            }
        }

        /// <summary>
        /// Gets or sets AuditedSoftware SoftwareStatusCategorization.
        /// </summary>
        /// <value>AuditedSoftware SoftwareStatusCategorization.</value>
        public virtual SoftwareStatusCategorization SoftwareStatusCategorization
        {
            get
            { return this._softwareStatusCategorization; }

            set
            {
                if (!ValueUtility.AreValuesEqual(value, this._softwareStatusCategorization))
                {
                    _softwareStatusCategorization = value;
                    NotifyPropertyChanged("SoftwareStatusCategorization");
                }
            }
        }

        /// <summary>
        /// Gets or sets AuditedSoftware StatusDate.
        /// </summary>
        /// <value>AuditedSoftware StatusDate.</value>
        public virtual Nullable<DateTime> StatusDate
        {
            get
            {
                if (!this._statusDate.HasValue || ! this._statusDate.HasValue)
                {
                    return _statusDate;}
                else
                {
                    return new Nullable<DateTime>(this._statusDate.Value.ToLocalTime());
                }
            }

            set
            {
                if (!ValueUtility.AreValuesEqual(value, this._statusDate))
                {
                    if (!value.HasValue || !value.HasValue)
                    {
                        _statusDate = value;}
                    else
                    {
                        _statusDate = new Nullable<DateTime>(value.Value.ToUniversalTime());
                    }
                    NotifyPropertyChanged("StatusDate");
                }
            }
        }
        #endregion  Basic Accessors
        #region Clone

        /// <summary>
        /// Returns a deep copy of this instance.
        /// </summary>
        /// <returns>
        /// A new <see cref="BOM.Inventory.AuditedSoftware"/> instance that is a
        /// deep copy of this instance.
        /// </returns>
        /// <seealso cref="Clone(Boolean)"/>
        /// <seealso cref="Clone(Boolean, Boolean)"/>
        public AuditedSoftware Clone()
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
        /// A new <see cref="BOM.Inventory.AuditedSoftware"/> instance that is a
        /// copy of this instance.
        /// </returns>
        /// <seealso cref="Clone()"/>
        /// <seealso cref="Clone(Boolean, Boolean)"/>
        public AuditedSoftware Clone(bool deepClone)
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
        /// A new <see cref="BOM.Inventory.AuditedSoftware"/> instance that is a
        /// copy of this instance.
        /// </returns>
        /// <seealso cref="Clone()"/>
        /// <seealso cref="Clone(Boolean)"/>
        public AuditedSoftware Clone(bool deepClone, bool clearId)
        {
            // The raw UTC date fields are copied directly. Going through the properties would
            // convert them to local time and back again.
            AuditedSoftware newAuditedSoftware = new AuditedSoftware();
            // With clearId the clone keeps the default id of 0, which marks it as a new object.
            if (!clearId)
            {
                newAuditedSoftware._id = this._id;
            }
            // Reference fields are assigned, not copied, so the clone shares the same
            // InstalledSoftware and SoftwareStatusCategorization objects.
            newAuditedSoftware._installedSoftware = this._installedSoftware;
            newAuditedSoftware._installedSize = this._installedSize;
            newAuditedSoftware._usageFrequency = this._usageFrequency;
            newAuditedSoftware._lastUsedDate = this._lastUsedDate;
            newAuditedSoftware._serialNum = this._serialNum;
            newAuditedSoftware._isAuthorized = this._isAuthorized;
            // Asset is not assigned here, so the clone's Asset is null.
            newAuditedSoftware._softwareStatusCategorization = this._softwareStatusCategorization;
            newAuditedSoftware._statusDate = this._statusDate;
            return newAuditedSoftware;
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
            // Nothing is raised when there are no subscribers. That covers the case right after
            // deserialization.
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(eventInformation));
            }
        }
        #endregion  Property Changed Notification
        #endregion  Public Methods
    }
}
