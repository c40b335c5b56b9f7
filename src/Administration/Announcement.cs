namespace BrariVan.Core.BOM.Administration
{
    using System;
    using System.ComponentModel;

    using BrariVan.Utility.Common;

    /// <summary>
    /// Represents a message about something.
    /// </summary>
    /// @HCCC Content
    /// #Announcement
    /// An Announcement is a message created by a <see cref="TechnicianInfo"/> that will
    /// appear to all users in the <see cref="DepartmentInfo"/> of the <see cref="TechnicianInfo"/>
    /// that created the Announcement.
    /// #Usage
    /// ##Information
    /// * **CreatedBy:** Represents the <see cref="TechnicianInfo"/> that created the Announcement.
    /// * **CreatedDate:** Represents the date that the Announcement was created.
    /// * **ExpirationDate:** Represents the date that the Announcement is no longer visible.
    /// * **Message:** Represents the message stored.
    /// * **VisibilityMask:** Represents what users should see the Announcement.
    [Serializable]
    [GenerateDAO(false)]
    public class Announcement : INotifyPropertyChanged, IEditableObject, IClonableBOMObject, IBOMObjectWithId
    {
        #region Fields

        private EditableObjectHelper _editableObjectHelper;

        private int _id;
        private string _createdBy;
        private DateTime _createdDate;
        private DateTime _expirationDate;
        private string _message;
        private int _visibilityMask;

        #endregion

        #region Constructors

        /// <summary>
        /// Creates a new instance of the <see cref="Announcement"/> class.
        /// </summary>
        public Announcement()
        {
            _editableObjectHelper = new EditableObjectHelper(this);
        }

        #endregion

        #region Properties

        /// <summary>
        /// Unique numeric identifier for the <see cref="Announcement"/>.
        /// </summary>
        /// @HCCD Field The unique numeric identifier used to distinguish between
        /// different Announcements in the system.
        /// @HCCD Type Integer
        public virtual int Id
        {
            get
            {
                return _id;
            }
        }

        /// <summary>
        /// Gets or sets <see cref="TechnicianInfo"/> that created the Announcement.
        /// </summary>
        /// @HCCD Field The <see cref="TechnicianInfo"/> that posted the Announcement.
        /// Setting this value will not update the created date, the <see cref="CreatedDate"/>
        /// must be set separately.
        /// @HCCD Info TechnicianInfo
        public virtual TechnicianInfo CreatedBy
        {
            get
            {
                // Only the technician's name is stored; null or empty reads as no creator, and
                // each get returns a new TechnicianInfo.
                if (string.IsNullOrEmpty(_createdBy))
                {
                    return null;
                }
                else
                {
                    return new TechnicianInfo(_createdBy);
                }
            }
            set
            {
                if (value == null)
                {
                    if (!string.IsNullOrEmpty(_createdBy))
                    {
                        _createdBy = null;
                        NotifyPropertyChanged("CreatedBy");
                    }
                }
                else if (!ValueUtility.AreValuesEqual(value.Name, _createdBy))
                {
                    _createdBy = value.Name;
                    NotifyPropertyChanged("CreatedBy");
                }
            }
        }

        /// <summary>
        /// Gets or sets message that the Announcement is about.
        /// </summary>
        /// @HCCD Field The message that the Announcement contains.
        /// @HCCD Type String
        public virtual string Message
        {
            get
            {
                return _message;
            }
            set
            {
                if (!ValueUtility.AreValuesEqual(value, _message))
                {
                    _message = value;
                    NotifyPropertyChanged("Message");
                }
            }
        }

        /// <summary>
        /// Gets or sets the date that the Announcement was created.
        /// </summary>
        /// @HCCD Field The date that the Announcement was created. This will be used to determine if
        /// the announcement is new.
        /// *Note:* This is not set on the server if not provided, this must be set independently when creating announcements.
        /// @HCCD Type DateTime
        public DateTime CreatedDate
        {
            get
            {
                // Stored in UTC. An unset date is DateTime.MinValue, which ToLocalTime may move or
                // clamp depending on its Kind.
                return _createdDate.ToLocalTime();
            }
            set
            {
                // Compares the incoming value with the local getter value rather than with the UTC
                // field, so the same instant does not count as a change.
                if (!ValueUtility.AreValuesEqual(value, CreatedDate))
                {
                    _createdDate = value.ToUniversalTime();
                    NotifyPropertyChanged("CreatedDate");
                }
            }
        }

        /// <summary>
        /// Gets or sets the date that the Announcement will expire.
        /// </summary>
        /// @HCCD Field The date that the Announcement no longer needs to be visible.
        /// @HCCD Type DateTime
        public DateTime ExpirationDate
        {
            get
            {
                return _expirationDate.ToLocalTime();
            }
            set
            {
                // Compares with the local getter value as CreatedDate does; the value is stored in UTC.
                if (!ValueUtility.AreValuesEqual(value, ExpirationDate))
                {
                    _expirationDate = value.ToUniversalTime();
                    NotifyPropertyChanged("ExpirationDate");
                }
            }
        }

        /// <summary>
        /// For future use, represents how the Announcement should affect the user.
        /// </summary>
        /// @HCCD Field Determines how the Announcement itself will affect the user. Currently unused.
        /// @HCCD Type Integer
        public virtual int VisibilityMask
        {
            get
            {
                return _visibilityMask;
            }
            set
            {
                if (!ValueUtility.AreValuesEqual(value, _visibilityMask))
                {
                    _visibilityMask = value;
                    NotifyPropertyChanged("VisibilityMask");
                }
            }
        }

        #endregion

        #region Interfaces

        #region IClonableBOMObject members

        /// <summary>
        /// Creates a new instance of the object with same values.
        /// </summary>
        /// <returns>An IClonableBOMObject to be used as a clone.</returns>
        public object Clone()
        {
            // Deep clone that keeps the Id; deepClone does not change what is copied.
            return Clone(true, false);
        }

        /// <summary>
        /// Creates a new instance of the object with same values.
        /// </summary>
        /// <param name="deepClone">Determines if attributes and lists should also be cloned.</param>
        /// <returns></returns>
        public object Clone(bool deepClone)
        {
            return Clone(deepClone, false);
        }

        /// <summary>
        /// Creates a new instance of the object with same values.
        /// </summary>
        /// <param name="deepClone">Determines if attributes and lists should also be cloned.</param>
        /// <param name="clearId">Determines if the Id value should be cleared.</param>
        /// <returns></returns>
        public object Clone(bool deepClone, bool clearId)
        {
            var clone = new Announcement();

            if (!clearId)
            {
                clone._id = _id;
            }

            clone._createdBy = _createdBy;
            // Copies the UTC fields as they are, so the clone needs no time-zone conversion.
            clone._createdDate = _createdDate;
            clone._expirationDate = _expirationDate;
            clone._message = _message;
            clone._visibilityMask = _visibilityMask;

            return clone;
        }

        #endregion

        #region IEditableObject members

        /// <summary>
        /// Begins an edit on an object.
        /// </summary>
        public void BeginEdit()
        {
            _editableObjectHelper.BeginEdit();
        }

        /// <summary>
        /// Discards changes since the last <see cref="BeginEdit"/> call.
        /// </summary>
        public void CancelEdit()
        {
            _editableObjectHelper.CancelEdit();
        }

        /// <summary>
        /// Pushes changes since the last <see cref="BeginEdit"/> call.
        /// </summary>
        public void EndEdit()
        {
            _editableObjectHelper.EndEdit();
        }

        #endregion

        #region INotifyPropertyChanged Members

        [field: NonSerialized]
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        private void NotifyPropertyChanged(string eventInformation)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(eventInformation));
            }
        }
        #endregion

        #endregion

        #region Overrridden methods

        /// <summary>
        /// Identity is the Id; an unsaved announcement (Id 0) equals only itself.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj is Announcement && (this.Id == 0 || ((Announcement)obj).Id == 0))
            {
                return ReferenceEquals(this, obj);
            }
            return obj != null && obj is Announcement && this.Id == ((Announcement)obj).Id;
        }

        public override int GetHashCode()
        {
            // Built from Id to match Equals; changing the Id of an announcement stored in a hash
            // set or dictionary loses it.
            return this.Id.GetHashCode();
        }

        public override string ToString()
        {
            return "Announcement:" + this.Id;
        }
        #endregion
    }
}
