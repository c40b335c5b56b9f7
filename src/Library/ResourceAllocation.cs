namespace BrariVan.Core.BOM.Library
{
    using System;
    using System.Collections;
    using System.ComponentModel;

    using BrariVan.Core.BOM.Administration;
    using BrariVan.Core.DataAccess;
    using BrariVan.Utility.Common;

    using DevExpress.Xpo;

    /// <summary>
    /// Represents allocation of an item to the <see cref="User"/>.
    /// </summary>
    /// @HCCC Content 
    /// # ResourceAllocation
    /// A Resource Allocation represents the checkout of an asset to a user.
    /// ## Usage
    /// ### Information
    /// * **User:** Represents the person that the asset is checked out.
    [Serializable]
    [GenerateDAO(true)]
    public class ResourceAllocation : LockableLazyPersistentObject, IClonableBOMObject, IEditableObject, IBOMObjectWithId, INotifyPropertyChanged
    {
        /// <summary>
        /// Status name of a resource allocation that is checked in.
        /// </summary>
        public static string InStatus = "In";
        /// <summary>
        /// Status name of a resource allocation that is checked out.
        /// </summary>
        public static string OutStatus = "Out";
        /// <summary>
        /// Status name of a resource allocation that is checked out and overdue.
        /// </summary>
        public static string OverdueStatus = "Overdue";

        #region Fields

        /// <summary>
        /// Tracks edit state for the IEditableObject members, so BeginEdit, CancelEdit and EndEdit
        /// only forward to it.
        /// </summary>
        private EditableObjectHelper _editableObjectHelper;
        /// <summary>
        /// Backs the lazy load of the _history list in the History getter.
        /// </summary>
        private LazyLoaderHelper _helper;

        private int _id;
        private string _name;
        private DateTime? _checkInDate;
        private DateTime? _checkOutDate;
        private DateTime? _dueDate;
        private string _serialNumber;
        private string _assetTag;
        private string _comments;

        /// <summary>
        /// Set by CheckIn and CheckOut and cleared only by ReleasePendingStatus; while set, Status
        /// reports a Pending variant.
        /// </summary>
        private bool _hasPendingStatus;

        private User _user;
        private ResourceAllocationAllocatedToInfo _allocatedToInformation;
        private string _allocatedToName;
        private string _allocatedToDepartment;
        private string _allocatedToDepartmentNumber;
        private string _allocatedToLocation;
        private string _allocatedToPhoneNumber;
        private string _allocatedToPhoneExtension;

        protected ResourceAllocationHistoryCollection _historyCollection;
        /// <summary>
        /// Holds the snapshot taken at check-in until ReleasePendingStatus adds it to History; a
        /// second CheckIn before that overwrites it.
        /// </summary>
        private ResourceAllocationHistory _lastHistoryRecord;
        /// <summary>
        /// Starts as an empty list and is filled by name ("_history") through the lazy loader, so
        /// renaming the field breaks the History load.
        /// </summary>
        protected IList _history = new ArrayList();
        #endregion

        #region Constructor

        /// <summary>
        /// Creates a new instance of the <see cref="ResourceAllocation"/> class.
        /// </summary>
        public ResourceAllocation()
        {
            _editableObjectHelper = new EditableObjectHelper(this);
            _helper = new LazyLoaderHelper(this);
            // Built after the field declarations because the info object reaches this instance's
            // _allocatedTo* fields by name.
            _allocatedToInformation = new ResourceAllocationAllocatedToInfo(this);
        }

        #endregion

        #region Properties

        /// <summary>
        /// Unique numeric identifier of the <see cref="ResourceAllocation"/>.
        /// </summary>
        public virtual int Id
        {
            get
            {
                return _id;
            }
        }

        /// <summary>
        /// Gets or sets the name of the <see cref="ResourceAllocation"/>.
        /// </summary>
        /// @HCCD Field The Name of the Resource Allocation
        public string Name
        {
            get
            {
                return _name;
            }
            set
            {
                if (!ValueUtility.AreValuesEqual(value, _name))
                {
                    _name = value;
                    NotifyPropertyChanged("Name");
                }
            }
        }

        /// <summary>
        /// Gets the status of the <see cref="ResourceAllocation"/>.
        /// </summary>
        /// @HCCD Field The status (<i>Pending</i>, <i>Overdue</i> or <i>out</i>) where
        /// <i>Overdue<i> is when the <i>DueDate</i> has passed.
        public ResourceAllocationStatus Status
        {
            get
            {
                ResourceAllocationStatus status;
                // Overdue needs both a checkout date and a due date; a due date alone on a
                // checked-in item still reads as In.
                if (CheckOutDate != null && DueDate != null && DueDate < DateTime.Now)
                {
                    status = ResourceAllocationStatus.Overdue;
                }
                else
                {
                    // Compared against local time from the getters, so the result does not depend
                    // on the client's time zone.
                    status = CheckOutDate != null ? ResourceAllocationStatus.Out : ResourceAllocationStatus.In;
                }

                if (HasPendingStatus)
                {
                    // Overdue folds into OutPending, so a pending item never reports Overdue.
                    status = (status == ResourceAllocationStatus.In ? ResourceAllocationStatus.PendingIn : ResourceAllocationStatus.PendingOut);
                }

                return status;
            }
        }

        /// <summary>
        /// Private so that only CheckIn, CheckOut and ReleasePendingStatus change it; its setter
        /// raises "Status" because Status is the only value built from it.
        /// </summary>
        private bool HasPendingStatus
        {
            get
            {
                return _hasPendingStatus;
            }
            set
            {
                if (!ValueUtility.AreValuesEqual(value, _hasPendingStatus))
                {
                    _hasPendingStatus = value;
                    NotifyPropertyChanged("Status");
                }
            }
        }

        /// <summary>
        /// Gets or sets the check in date of the <see cref="ResourceAllocation"/>.
        /// </summary>
        /// @HCCD Field The date that the Resource Allocation was returned.
        /// *Note:* The date is synchronized with the server and should be consistent across
        /// all clients in different timezones.
        public DateTime? CheckInDate
        {
            get
            {
                // Stored in UTC and returned as local time, e.g. a stored 14:00 UTC reads as 09:00
                // on a UTC-5 client.
                return _checkInDate.HasValue ? (DateTime?)_checkInDate.Value.ToLocalTime() : null;
            }
            set
            {
                // Compared against the local-time getter, not the UTC field, so equal values in
                // local time do not raise a change.
                if (!ValueUtility.AreValuesEqual(value, CheckInDate))
                {
                    _checkInDate = value.HasValue ? (DateTime?)value.Value.ToUniversalTime() : null;
                    NotifyPropertyChanged("CheckInDate");
                }
            }
        }

        /// <summary>
        /// Gets or sets the check out date of the <see cref="ResourceAllocation"/>.
        /// </summary>
        /// @HCCD Field The date that the Resource Allocation was given. Clearing the
        /// CheckOutDate checks the Resource Allocation in and clears the DueDate.
        /// *Note:* The date is synchronized with the server and should be consistent across
        /// all clients in different timezones.
        public DateTime? CheckOutDate
        {
            get
            {
                return _checkOutDate.HasValue ? (DateTime?)_checkOutDate.Value.ToLocalTime() : null;
            }
            set
            {
                if (!ValueUtility.AreValuesEqual(value, CheckOutDate))
                {
                    // Clearing the date runs a full CheckIn, which also clears DueDate and the
                    // user and records history, not just this field.
                    if (!value.HasValue)
                    {
                        CheckIn();
                    }
                    else
                    {
                        // CheckOut runs only on a first checkout and stamps the current time; the
                        // next line then replaces that time with the given value.
                        if (!_checkOutDate.HasValue)
                        {
                            CheckOut();
                        }
                        // An existing checkout only gets its date moved, with no new pending
                        // state.
                        _checkOutDate = (DateTime?)value.Value.ToUniversalTime();
                    }
                    NotifyPropertyChanged("CheckOutDate");
                }
            }
        }

        /// <summary>
        /// Gets or sets the due date of the <see cref="ResourceAllocation"/>.
        /// </summary>
        /// @HCCD Field The date that the Resource Allocation is to be returned.
        /// *Note:* The date is synchronized with the server and should be consistent across
        /// all clients in different timezones.
        public DateTime? DueDate
        {
            get
            {
                return _dueDate.HasValue ? (DateTime?)_dueDate.Value.ToLocalTime() : null;
            }
            set
            {
                if (!ValueUtility.AreValuesEqual(value, DueDate))
                {
                    _dueDate = value.HasValue ? (DateTime?)value.Value.ToUniversalTime() : null;
                    NotifyPropertyChanged("DueDate");
                }
            }
        }

        /// <summary>
        /// Gets or sets the serial number of the <see cref="ResourceAllocation"/>.
        /// </summary>
        /// @HCCD Field The manufacturer serial number of the physical asset represented by
        /// this Resource Allocation.
        public string SerialNumber
        {
            get
            {
                return _serialNumber;
            }
            set
            {
                if (!ValueUtility.AreValuesEqual(value, _serialNumber))
                {
                    _serialNumber = value;
                    NotifyPropertyChanged("SerialNumber");
                }
            }
        }

        /// <summary>
        /// Gets or sets the asset tag of the <see cref="ResourceAllocation"/>.
        /// </summary>
        /// @HCCD Field The asset tag, placed on the physical asset, represented by
        /// this Resource Allocation.
        public string AssetTag
        {
            get
            {
                return _assetTag;
            }
            set
            {
                if (!ValueUtility.AreValuesEqual(value, _assetTag))
                {
                    _assetTag = value;
                    NotifyPropertyChanged("AssetTag");
                }
            }
        }

        /// <summary>
        /// Gets or sets the comments of the <see cref="ResourceAllocation"/>.
        /// </summary>
        /// @HCCD Field Any notes about the Resource Allocation.
        public string Comments
        {
            get
            {
                return _comments;
            }
            set
            {
                if (!ValueUtility.AreValuesEqual(value, _comments))
                {
                    _comments = value;
                    NotifyPropertyChanged("Comments");
                }
            }
        }

        protected virtual string AllocatedToName
        {
            get
            {
                return _allocatedToName;
            }
        }

        protected virtual string AllocatedToDepartment
        {
            get
            {
                return _allocatedToDepartment;
            }
        }

        protected virtual string AllocatedToDepartmentNumber
        {
            get
            {
                return _allocatedToDepartmentNumber;
            }
        }

        protected virtual string AllocatedToLocation
        {
            get
            {
                return _allocatedToLocation;
            }
        }

        protected virtual string AllocatedToPhoneNumber
        {
            get
            {
                return _allocatedToPhoneNumber;
            }
        }

        protected virtual string AllocatedToPhoneExtension
        {
            get
            {
                return _allocatedToPhoneExtension;
            }
        }

        /// <summary>
        /// Gets the allocated to information of the <see cref="ResourceAllocation"/>.
        /// </summary>
        /// @HCCD Reference The information (i.e. name, department and phone number) of the user that the Resource Allocation belongs too.
        /// @HCCD Info ResourceAllocationAllocatedToInfo
        public ResourceAllocationAllocatedToInfo AllocatedToInformation
        {
            get
            {
                return _allocatedToInformation;
            }
        }

        /// <summary>
        /// Gets the history of the <see cref="ResourceAllocation"/>.
        /// </summary>
        /// @HCCD Reference The collection of history information about the Resource Allocation.
        /// @HCCD Info ResourceAllocationHistory
        public virtual ResourceAllocationHistoryCollection History
        {
            get
            {
                // The lazy load runs on every access, before the wrapper is built once and cached.
                _helper.LoadCollection("_history", this);

                if (_historyCollection == null)
                {
                    // The wrapper shares the _history list, so adding through it changes the
                    // persisted list; "_parent" names the back-reference field set on each item.
                    _historyCollection = new ResourceAllocationHistoryCollection(_history, this, "_parent");
                }

                return _historyCollection;
            }
        }

        /// <summary>
        /// Gets or sets the user that the <see cref="ResourceAllocation"/> is allocated to.
        /// </summary>
        /// @HCCD Reference The user that the Resource Allocation is in use by.
        /// @HCCD Info User
        public User User
        {
            get
            {
                return _user;
            }
            set
            {
                // Copies a snapshot of the user's details into the allocation, so later edits to
                // the user do not change these fields.
                if (!ValueUtility.AreValuesEqual(value, _user))
                {
                    _user = value;
                    if (_user == null)
                    {
                        AllocatedToInformation.Name = null;
                        AllocatedToInformation.Department = null;
                        AllocatedToInformation.DepartmentNumber = null;
                        AllocatedToInformation.Location = null;
                        // The phone extension is neither cleared nor copied here; only the number
                        // follows the user.
                        AllocatedToInformation.Phone.Number = null;
                    }
                    else
                    {
                        AllocatedToInformation.Name = _user.FullName;
                        AllocatedToInformation.Department = _user.Department;
                        AllocatedToInformation.DepartmentNumber = _user.DepartmentNumber;
                        AllocatedToInformation.Location = _user.Location;
                        AllocatedToInformation.Phone.Number = _user.Phone.Number;
                    }
                    NotifyPropertyChanged("User");
                }
            }
        }


        #endregion

        #region Methods

        /// <summary>
        /// Checks in the <see cref="ResourceAllocation"/>.
        /// </summary>
        public void CheckIn()
        {
            // Taken in UTC for storage and passed to the history record in local time, because the
            // history setter converts it back to UTC.
            var newCheckInDate = DateTime.UtcNow;

            // Must run before the fields below are cleared, because it reads the current user, due
            // date and allocated-to values.
            PrepareHistoryRecord(newCheckInDate.ToLocalTime(), CheckOutDate);

            // Fields are set directly, not through the setters, to avoid the CheckOutDate setter
            // calling CheckIn again and to raise each notification once.
            _checkInDate = newCheckInDate;
            _checkOutDate = null;
            _dueDate = null;
            _allocatedToDepartment = null;
            _allocatedToDepartmentNumber = null;
            _allocatedToLocation = null;
            _allocatedToName = null;
            _allocatedToPhoneNumber = null;
            _allocatedToPhoneExtension = null;
            _user = null;
            // Stays pending until ReleasePendingStatus, which also adds the prepared history
            // record.
            _hasPendingStatus = true;
            NotifyPropertyChanged("Status");
            NotifyPropertyChanged("CheckInDate");
            NotifyPropertyChanged("CheckOutDate");
            NotifyPropertyChanged("DueDate");
            // These names match the properties of the allocated-to info, not members of this
            // class.
            NotifyPropertyChanged("Department");
            NotifyPropertyChanged("DepartmentNumber");
            NotifyPropertyChanged("Location");
            NotifyPropertyChanged("Name");
            NotifyPropertyChanged("Number");
            NotifyPropertyChanged("Extension");
            NotifyPropertyChanged("User");
        }

        /// <summary>
        /// Checks out the <see cref="ResourceAllocation"/>.
        /// </summary>
        public void CheckOut()
        {
            // DueDate and the user are kept; only CheckIn clears them. No history record is
            // prepared here.
            _checkOutDate = DateTime.UtcNow;
            _checkInDate = null;
            _hasPendingStatus = true;
            NotifyPropertyChanged("Status");
            NotifyPropertyChanged("CheckInDate");
            NotifyPropertyChanged("CheckOutDate");
        }

        /// <summary>
        /// Adds the stored history record, if there is one, and then leaves the pending state; it
        /// does nothing when not pending.
        /// </summary>
        public void ReleasePendingStatus()
        {
            if (HasPendingStatus)
            {
                AddHistoryRecord();
                HasPendingStatus = false;
            }
        }

        public override string ToString()
        {
            return "ResourceAllocation:" + this.Id;
        }

        #endregion

        #region Interfaces

        #region IClonable Members

        /// <summary>
        /// IClonable member; makes a deep clone that keeps the Id.
        /// </summary>
        public object Clone()
        {
            return this.Clone(true);
        }

        #endregion

        #region IClonableBOMObject Members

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
            // The new instance gets its own helpers and allocated-to info bound to the clone's
            // fields, so the copied _allocatedTo* values show through it.
            var clone = new ResourceAllocation();

            if (!clearId)
            {
                clone._id = _id;
            }

            // Pending state, history and the stored history record are not copied, and deepClone
            // does not change what is copied.
            clone._name = _name;
            clone._checkInDate = _checkInDate;
            clone._checkOutDate = _checkOutDate;
            clone._dueDate = _dueDate;
            clone._serialNumber = _serialNumber;
            clone._assetTag = _assetTag;
            clone._comments = _comments;
            // The User reference is shared with the source object, not cloned.
            clone._user = _user;
            clone._allocatedToDepartment = _allocatedToDepartment;
            clone._allocatedToDepartmentNumber = _allocatedToDepartmentNumber;
            clone._allocatedToLocation = _allocatedToLocation;
            clone._allocatedToName = _allocatedToName;
            clone._allocatedToPhoneNumber = _allocatedToPhoneNumber;
            clone._allocatedToPhoneExtension = _allocatedToPhoneExtension;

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

        /// <summary>
        /// Handlers are not serialized, so a deserialized object has no subscribers until they
        /// attach again.
        /// </summary>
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

        #region Helper methods

        /// <summary>
        /// Adding goes through History, which loads the collection first; the stored record is
        /// cleared so it can be added only once.
        /// </summary>
        private void AddHistoryRecord()
        {
            if (_lastHistoryRecord != null)
            {
                History.Add(_lastHistoryRecord);
                _lastHistoryRecord = null;
            }
        }

        /// <summary>
        /// Copies the current state; the dates come from the caller because CheckIn is about to
        /// change them.
        /// </summary>
        private void PrepareHistoryRecord(DateTime? checkInDate, DateTime? checkOutDate)
        {
            _lastHistoryRecord = new ResourceAllocationHistory();
            _lastHistoryRecord.AllocatedToInformation.Department = AllocatedToInformation.Department;
            _lastHistoryRecord.AllocatedToInformation.DepartmentNumber = AllocatedToInformation.DepartmentNumber;
            _lastHistoryRecord.AllocatedToInformation.Location = AllocatedToInformation.Location;
            _lastHistoryRecord.AllocatedToInformation.Name = AllocatedToInformation.Name;
            // Unlike the User setter, the extension is copied here as well.
            _lastHistoryRecord.AllocatedToInformation.Phone.Number = AllocatedToInformation.Phone.Number;
            _lastHistoryRecord.AllocatedToInformation.Phone.Extension = AllocatedToInformation.Phone.Extension;
            _lastHistoryRecord.AssetTag = AssetTag;
            _lastHistoryRecord.CheckInDate = checkInDate;
            _lastHistoryRecord.CheckOutDate = checkOutDate;
            _lastHistoryRecord.Comments = Comments;
            _lastHistoryRecord.DueDate = DueDate;
            _lastHistoryRecord.Name = Name;
            _lastHistoryRecord.SerialNumber = SerialNumber;
            _lastHistoryRecord.User = User;
        }

        #endregion
    }
}
