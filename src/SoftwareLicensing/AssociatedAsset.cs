/*
 * Holds one asset's link to a software license: licensing and authorization flags, creation and
 * modification dates, the last editor's name and an asset relationship. Each property setter
 * compares the new value with the current one through ValueUtility.AreValuesEqual, and only on a
 * difference does it store the value and raise PropertyChanged through NotifyPropertyChanged.
 * BeginEdit, CancelEdit and EndEdit are passed to an EditableObjectHelper built around this
 * instance. Dates are kept in the data access layer's stored form and read back in local time.
 * Clone copies the private fields directly, so it raises no events.
 */
#region Using Directives

using System;
using System.ComponentModel;
using BrariVan.Core.BOM.Administration;
using BrariVan.Core.DataAccess;
using BrariVan.Utility.Common;

#endregion Using Directives

namespace BrariVan.Core.BOM.SoftwareLicensing
{
    /// <summary>
    /// Provides functionality related to <see cref="AssociatedAsset"/>.
    /// </summary>
    [Serializable]
    [GenerateDAO(true)]
    public class AssociatedAsset : IEditableObject, IBOMObjectWithId, IClonableBOMObject
    {
        #region Private Data Members

        /// <summary>
        /// Created in the constructor for each instance, so a clone gets its own helper and does
        /// not share edit state with the object it was copied from.
        /// </summary>
        private EditableObjectHelper _editableObjectHelper;
        private int                  _id;
        private SoftwareLicense      _license;
        private DateTime             _createdDate;
        private DateTime             _lastModifiedDate;
        private string               _lastModifiedBy;
        private AssetRelationship    _assetRelationship;
        /// <summary>
        /// Marked NonSerialized, so subscribers are not serialized with the object; after
        /// deserialization it is null until a handler is added, and NotifyPropertyChanged checks
        /// for that.
        /// </summary>
        [NonSerialized]
        private PropertyChangedEventHandler _propertyChangedEvent;

        #endregion Private Data Members

        #region Events

        /// <summary>
        /// Explicit accessors add and remove handlers on the NonSerialized backing delegate that
        /// NotifyPropertyChanged invokes.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged
        {
            add { _propertyChangedEvent += value; }
            remove { _propertyChangedEvent -= value; }
        }

        #endregion Events

        #region Constructors

        public AssociatedAsset()
        {
            _editableObjectHelper = new EditableObjectHelper(this);
            // Both dates start as today's date at midnight. The editor name starts empty, which
            // the LastModifiedBy getter reports as null.
            _createdDate = DateTime.Today;
            _lastModifiedDate = DateTime.Today;
            _lastModifiedBy = string.Empty;
        }

        #endregion Constructors

        #region Public Properties

        /// <summary>
        /// Read-only; within this class only Clone assigns _id, so a newly constructed instance
        /// reports 0.
        /// </summary>
        public virtual int Id
        {
            get { return _id; }
        }

        // default to true so that the associated asset is initially licensed
        // and authorized
        private bool _isLicensed = true;

        /// <summary>
        /// Assigning the current value changes neither field. A different value also overwrites the
        /// authorization flag with the same value, but only IsLicensed is announced.
        /// </summary>
        public bool IsLicensed
        {
            get { return _isLicensed; }
            set
            {
                if (!ValueUtility.AreValuesEqual(value, _isLicensed))
                {
                    _isLicensed = value;
                    // set value of _isAuthorized equal to _isLicensed
                    _isAuthorized = value;
                    NotifyPropertyChanged("IsLicensed");
                }
            }
        }

        public DateTime CreatedDate
        {
            // The stored value is converted to local time on every read.
            get { return _createdDate.ToLocalTime(); }
            set
            {
                // The check compares the incoming value with the stored form converted to local time,
                // as the getter returns it.
                if (!ValueUtility.AreValuesEqual(value, CreatedDate))
                {
                    // A data access instance is obtained only to convert the value into its stored
                    // form, and the using block disposes it straight afterwards.
                    using (DataAccess.DataAccess da = DataAccessFactory.GetInstance())
                        _createdDate = da.ToStoredDateTime(value);
                    NotifyPropertyChanged("CreatedDate");
                }
            }
        }

        public DateTime LastModifiedDate
        {
            // Follows the same pattern as CreatedDate: local time on the way out, stored form on
            // the way in.
            get { return _lastModifiedDate.ToLocalTime(); }
            set
            {
                if (!ValueUtility.AreValuesEqual(value, LastModifiedDate))
                {
                    using (DataAccess.DataAccess da = DataAccessFactory.GetInstance())
                        _lastModifiedDate = da.ToStoredDateTime(value);
                    NotifyPropertyChanged("LastModifiedDate");
                }
            }
        }

        /// <summary>
        /// Only the technician's name is kept. Each read builds a new TechnicianInfo from it, so
        /// two reads return different instances. A null or empty name reads as null.
        /// </summary>
        public virtual TechnicianInfo LastModifiedBy
        {
            get
            {
                if (string.IsNullOrEmpty(_lastModifiedBy))
                    return null;
                return new TechnicianInfo(_lastModifiedBy);
            }
            set
            {
                // Null clears the name to null and raises the event only if a non-empty name was
                // there before. A non-null value is compared and stored by its Name alone.
                if (value == null)
                {
                    if (!string.IsNullOrEmpty(_lastModifiedBy))
                    {
                        _lastModifiedBy = null;
                        NotifyPropertyChanged("LastModifiedBy");
                    }
                }
                else if (!ValueUtility.AreValuesEqual(value.Name, _lastModifiedBy))
                {
                    _lastModifiedBy = value.Name;
                    NotifyPropertyChanged("LastModifiedBy");
                }
            }
        }

        public AssetRelationship AssetRelationship
        {
            get { return _assetRelationship; }
            set
            {
                if (!ValueUtility.AreValuesEqual(value, _assetRelationship))
                {
                    _assetRelationship = value;
                    NotifyPropertyChanged("AssetRelationship");
                }
            }
        }

        public SoftwareLicense License
        {
            get { return _license; }
        }


        private bool _isAuthorized = true;

        /// <summary>
        /// Derived types may override this. In this class the backing field always equals
        /// _isLicensed, because both start true and only the IsLicensed setter changes them.
        /// </summary>
        protected virtual bool IsAuthorized
        {
            get { return _isAuthorized; }
        }

        #endregion Public Properties

        #region Public Methods

        /// <summary>
        /// For example, an instance with Id 42 gives "AssociatedAsset:42".
        /// </summary>
        public override string ToString()
        {
            return "AssociatedAsset:" + Id;
        }

        #endregion Public Methods

        #region IEditableObject Members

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

        #endregion IEditableObject Members

        #region Private Members

        private void NotifyPropertyChanged(string eventInformation)
        {
            if (_propertyChangedEvent != null)
                _propertyChangedEvent(this, new PropertyChangedEventArgs(eventInformation));
        }

        #endregion Private Members

        #region IClonableBOMObject Members

        /// <summary>
        /// Makes a shallow clone that keeps the Id, the same as calling Clone(false, false).
        /// </summary>
        public object Clone()
        {
            return Clone(false);
        }

        public object Clone(bool deepClone)
        {
            return Clone(deepClone, false);
        }

        /// <summary>
        /// Builds a new instance and copies the fields directly, so no change events fire and the
        /// stored dates are not converted again. With clearId true the clone keeps the default Id
        /// of 0.
        /// </summary>
        public object Clone(bool deepClone, bool clearId)
        {
            AssociatedAsset clone = new AssociatedAsset();

            if (!clearId)
                clone._id = _id;

            clone._createdDate = _createdDate;
            clone._isAuthorized = _isAuthorized;
            clone._isLicensed = _isLicensed;
            clone._lastModifiedBy = _lastModifiedBy;
            clone._lastModifiedDate = _lastModifiedDate;

            // A shallow clone shares the same AssetRelationship object. A deep clone clones it
            // with the same deepClone and clearId flags, and a null relationship stays null.
            if (!deepClone)
                clone._assetRelationship = _assetRelationship;
            else
                if (_assetRelationship != null)
                    clone._assetRelationship = (AssetRelationship)_assetRelationship.Clone(deepClone, clearId);

            return clone;
        }

        #endregion IClonableBOMObject Members
    }
}
