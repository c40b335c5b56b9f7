/*
 * Holds one device found by a network scan: its name, addresses, domain, state, action, asset
 * type, SNMP strings and scan dates, with change notification and edit support. Every public
 * setter compares the new value with the current one through ValueUtility.AreValuesEqual and
 * raises PropertyChanged only when the value really changes. The three dates are stored in UTC and
 * read back in local time. The class has no setters for the four SNMP strings; they are written
 * through the lazily created SnmpInfo, which reaches the private fields by name. IEditableObject
 * calls go to an EditableObjectHelper bound to this instance.
 */
using System;
using BrariVan.Core.BOM.Inventory;
using System.ComponentModel;
using BrariVan.Utility.Common;

namespace BrariVan.Core.BOM.Inventory
{
    [Serializable]
    [GenerateDAO(false)]
    public class ScannedDevice : INotifyPropertyChanged, IEditableObject, IBOMObjectWithId
    {
        #region Members
        /// <summary>
        /// Created once in the constructor with this instance. BeginEdit, CancelEdit and EndEdit
        /// all go through it, so it must never be null.
        /// </summary>
        private EditableObjectHelper _editableObjectHelper;
        /// <summary>
        /// Id has no setter. Within this class, _id is assigned only in Clone, when clearId is
        /// false.
        /// </summary>
        private int _id;
        private string _name;
        /// <summary>
        /// Stays null until the SnmpInfo getter first runs. A clone starts with it null, so the
        /// clone builds its own SnmpInfo bound to the clone's fields.
        /// </summary>
        private SnmpInfo _snmpInfo;
        /// <summary>
        /// SnmpInfo reads and writes these four fields by their names as strings, so renaming any
        /// of them breaks that link without a compile error.
        /// </summary>
        private string _snmpDescription;
        private string _snmpContact;
        private string _snmpObjectId;
        private string _snmpLocation;
        /// <summary>
        /// The three date fields hold UTC values. The properties convert them to local time on read
        /// and back to UTC on write.
        /// </summary>
        private DateTime? _lastScanDate;
        private DateTime? _createDate;
        private DateTime? _modifiedDate;
        private string _iPAddress;
        private string _macAddress;
        private ScannedDeviceState _state;
        private Asset _asset;
        private ScannedDeviceActionType _action;
        private AssetType _assetType;
        private string _domain;
        #endregion

        #region Constructors
        public ScannedDevice()
        {
            // Passes this to the helper so that edit snapshots and rollbacks work on this
            // instance.
            _editableObjectHelper = new EditableObjectHelper(this);
        }
        #endregion

        #region Property: Id

        /// <summary>
        /// This property is read-only; the value comes from Clone or from outside this class.
        /// </summary>
        [GenerateLinqMapping]
        [GenerateDAO(false)] 
        public virtual int Id
        {
            get { return _id; }
        }

        #endregion

        #region Property: Name

        [GenerateLinqMapping]
        [GenerateDAO(false)]
        public virtual string Name
        {
            get { return _name; }
            set
            {
                // Skipping equal values keeps bound listeners from getting PropertyChanged when
                // the same name is assigned again.
                if (!ValueUtility.AreValuesEqual(value, _name))
                {
                    _name = value;
                    NotifyPropertyChanged("Name");
                }
            }
        }
        #endregion

        /// <summary>
        /// Builds SnmpInfo on first access and reuses it afterwards. Because it is built with this
        /// instance, setting SnmpInfo.Description, for example, changes this device's
        /// _snmpDescription. That change raises SnmpInfo's own PropertyChanged event, not this
        /// device's.
        /// </summary>
        public SnmpInfo SnmpInfo
        {
            get
            {
                if (_snmpInfo == null)
                {
                    _snmpInfo = new SnmpInfo(this);
                }
                return _snmpInfo;
            }
        }

        #region Property: Asset

        /// <summary>
        /// There is no setter, so Asset can only be filled from outside this class.
        /// </summary>
        [GenerateLinqMapping]
        public virtual Asset Asset
        {
            get { return _asset; }
        }
        #endregion

        #region Property: LastScanDate

        [GenerateLinqMapping]
        public virtual DateTime? LastScanDate
        {
            get
            {
                if (_lastScanDate.HasValue)
                {
                    if (_lastScanDate.HasValue)
                    {
                        // ToLocalTime treats a UTC or unspecified value as UTC. For example, 10:00
                        // stored on a machine at UTC+2 is returned as 12:00.
                        return _lastScanDate.Value.ToLocalTime();
                    }
                }
                // Reached only when no date is stored, so this returns null.
                return _lastScanDate;
            }
            // The compare is made against the stored UTC value read back in local time, so setting
            // the same local time again does not count as a change.
            set
            {
                if (!ValueUtility.AreValuesEqual(value, LastScanDate))
                {
                    // ToUniversalTime treats a local or unspecified value as local time. For
                    // example, 12:00 set at UTC+2 is stored as 10:00, while a value already marked
                    // UTC is kept as it is.
                    if (value.HasValue)
                        _lastScanDate = value.Value.ToUniversalTime();
                    else
                        _lastScanDate = value;
                    NotifyPropertyChanged("LastScanDate");
                }
            }
        }
        #endregion

        #region Property: CreateDate

        /// <summary>
        /// Uses the same UTC storage and local read-back as LastScanDate. ModifiedDate also returns
        /// this value whenever no modified date is set.
        /// </summary>
        [GenerateLinqMapping]
        public virtual DateTime? CreateDate
        {
            get
            {
                if (_createDate.HasValue)
                {
                    if (_createDate.HasValue)
                    {
                        return _createDate.Value.ToLocalTime();
                    }
                }
                return _createDate;
            }
            set
            {
                // Compares against the getter, so the check is made on local times. Setting the
                // same local time that is already stored raises no event.
                if (!ValueUtility.AreValuesEqual(value, CreateDate))
                {
                    if (value.HasValue)
                        _createDate = value.Value.ToUniversalTime();
                    else
                        _createDate = value;
                    NotifyPropertyChanged("CreateDate");
                }
            }
        }
        #endregion

        #region Property: ModifiedDate

        [GenerateLinqMapping]
        public virtual DateTime? ModifiedDate
        {
            // When _modifiedDate is null, this returns the create date.
            get
            {
                if (_modifiedDate.HasValue)
                {
                    if (_modifiedDate.HasValue)
                    {
                        return _modifiedDate.Value.ToLocalTime();
                    }
                }
                return CreateDate;              
            }
            set
            {
                // Compares against the stored modified date only, not against the getter. So while
                // _modifiedDate is null, assigning the value equal to CreateDate still stores it
                // and raises ModifiedDate.
                if (!ValueUtility.AreValuesEqual(value, _modifiedDate.HasValue ? _modifiedDate.Value.ToLocalTime() : _modifiedDate))
                {
                    if (value.HasValue)
                        _modifiedDate = value.Value.ToUniversalTime();
                    else
                        _modifiedDate = value;
                    NotifyPropertyChanged("ModifiedDate");
                }
            }
        }
        #endregion

        #region Property: IPAddress

        /// <summary>
        /// Stored as given; no address format is checked here.
        /// </summary>
        [GenerateLinqMapping]
        public virtual string IPAddress
        {
            get { return _iPAddress; }
            set
            {
                if (!ValueUtility.AreValuesEqual(value, _iPAddress))
                {
                    _iPAddress = value;
                    NotifyPropertyChanged("IPAddress");
                }
            }
        }
        #endregion

        #region Property: MacAddress

        /// <summary>
        /// Stored as given; no format check or normalization is made.
        /// </summary>
        [GenerateLinqMapping]
        public virtual string MacAddress
        {
            get { return _macAddress; }
            set
            {
                if (!ValueUtility.AreValuesEqual(value, _macAddress))
                {
                    _macAddress = value;
                    NotifyPropertyChanged("MacAddress");
                }
            }
        }
        #endregion

        #region Property: State

        /// <summary>
        /// The enum value is compared through AreValuesEqual like the string properties, so a
        /// change event is raised only on a different value.
        /// </summary>
        [GenerateLinqMapping]
        public virtual ScannedDeviceState State
        {
            get { return _state; }
            set
            {
                if (!ValueUtility.AreValuesEqual(value, _state))
                {
                    _state = value;
                    NotifyPropertyChanged("State");
                }
            }
        }
        #endregion

        #region Property: Action

        [GenerateLinqMapping]
        public virtual ScannedDeviceActionType Action
        {
            get { return _action; }
            set
            {
                if (!ValueUtility.AreValuesEqual(value, _action))
                {
                    _action = value;
                    NotifyPropertyChanged("Action");
                }
            }
        }
        #endregion

        #region Property: AssetType

        [GenerateLinqMapping]
        public virtual AssetType AssetType
        {
            get { return _assetType; }
            set
            {
                if (!ValueUtility.AreValuesEqual(value, _assetType))
                {
                    _assetType = value;
                    NotifyPropertyChanged("AssetType");
                }
            }
        }
        #endregion

        #region Property: Domain

        [GenerateLinqMapping]
        public virtual string Domain
        {
            get { return _domain; }
            set
            {
                if (!ValueUtility.AreValuesEqual(value, _domain))
                {
                    _domain = value;
                    NotifyPropertyChanged("Domain");
                }
            }
        }
        #endregion

        #region Property: Description

        /// <summary>
        /// The four protected SNMP getters expose the raw fields that SnmpInfo writes. They carry
        /// the mapping attribute but have no setters of their own.
        /// </summary>
        [GenerateLinqMapping]
        protected virtual string SnmpDescription
        {
            get { return _snmpDescription; }
        }
        #endregion

        #region Property: Contact

        [GenerateLinqMapping]
        protected virtual string SnmpContact
        {
            get { return _snmpContact; }
        }
        #endregion

        #region Property: Object Id

        [GenerateLinqMapping]
        protected virtual string SnmpObjectId
        {
            get { return _snmpObjectId; }
        }
        #endregion

        #region Property: Location

        [GenerateLinqMapping]
        protected virtual string SnmpLocation
        {
            get { return _snmpLocation; }
        }
        #endregion        

        #region INotifyPropertyChanged Members

        /// <summary>
        /// Marking the backing field NonSerialized keeps subscribers from being serialized with the
        /// device. After deserialization the event has no handlers.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Raises the event only when there are handlers. The name passed in must match the
        /// property name exactly for bindings to pick it up.
        /// </summary>
        private void NotifyPropertyChanged(string eventInformation)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(eventInformation));
            }
        }
        #endregion

        #region IClonable

        /// <summary>
        /// Same as Clone(true, false): the clone keeps the source Id.
        /// </summary>
        public ScannedDevice Clone()
        {
            return Clone(true, false);
        }

        public ScannedDevice Clone(bool deepClone)
        {
            return Clone(deepClone, false);
        }

        /// <summary>
        /// Builds a new device, so the clone gets its own EditableObjectHelper and no event
        /// subscribers. It copies _id unless clearId is true, and assigns the other listed fields
        /// directly, bypassing setters and events. The stored UTC dates therefore carry over
        /// without conversion.
        /// </summary>
        public ScannedDevice Clone(bool deepClone, bool clearId)
        {
            ScannedDevice clonedScannedDevice = new ScannedDevice();

            if (!clearId)
                clonedScannedDevice._id = _id;

            clonedScannedDevice._name = _name;
            clonedScannedDevice._snmpDescription = _snmpDescription;
            clonedScannedDevice._snmpContact = _snmpContact;
            clonedScannedDevice._snmpObjectId = _snmpObjectId;
            clonedScannedDevice._snmpLocation = _snmpLocation;
            clonedScannedDevice._lastScanDate = _lastScanDate;
            clonedScannedDevice._createDate = _createDate;
            clonedScannedDevice._iPAddress = _iPAddress;
            clonedScannedDevice._macAddress = _macAddress;
            clonedScannedDevice._state = _state; ;
            clonedScannedDevice._action = _action; ;
            clonedScannedDevice._assetType = _assetType; ;
            clonedScannedDevice._domain = _domain; ;

            return clonedScannedDevice;
        }
        #endregion

        #region IEditableObject Members

        /// <summary>
        /// Hands off to the helper. Callers follow the IEditableObject order: BeginEdit, then
        /// either EndEdit or CancelEdit.
        /// </summary>
        public void BeginEdit()
        {
            _editableObjectHelper.BeginEdit();
        }

        public void CancelEdit()
        {
            _editableObjectHelper.CancelEdit();
        }

        public void EndEdit()
        {
            _editableObjectHelper.EndEdit();
        }

        #endregion

    }
}
