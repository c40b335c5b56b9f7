using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;

using BrariVan.Core.BOM.Administration;
using BrariVan.Core.BOM.Common;
using BrariVan.Core.BOM.SoftwareLicensing;



using BrariVan.Core.DataAccess;
using BrariVan.Framework.ErrorHandling;
using BrariVan.Utility.Filter;
using BrariVan.Utility.Common;
using BrariVan.Core.FileStorage;

namespace BrariVan.Core.BOM.SoftwareLicensing
{
    /// <summary>
    /// The <c>SoftwareLicense</c> represents a license that is an authorization given by a software vendor to use the software on a given number of computers, term or domain.
    /// </summary>
    [Serializable]
    [GenerateDAO(true)]
    public class SoftwareLicense : LazyPersistentObject, IEditableObject, IBOMObjectWithId, IBOMObject, IIdentifiable<int>, INotifyPropertyChanged, IClonableBOMObject
    {
        /// <summary>
        /// Holds the snapshot used by BeginEdit, CancelEdit and EndEdit; it is created in the
        /// constructor so every instance can be edited and rolled back.
        /// </summary>
        private EditableObjectHelper _editableObjectHelper;
        /// <summary>
        /// Loads the lazy collections by field name, so renaming _associatedAssets or _attachments
        /// would break the string keys passed to LoadCollection.
        /// </summary>
        private LazyLoaderHelper _helper;
        private int _id;
        private string _serialNumber;
        private string _activationKey;
        private int _licenseCount;
        private bool _isRetired;
        /// <summary>
        /// Kept in universal time; the RetiredDate getter converts it to local time and the setter
        /// converts it back.
        /// </summary>
        private Nullable<DateTime> _retiredDate;
        /// <summary>
        /// Kept in universal time like _retiredDate, so a local value set at 5 PM in UTC-5 is
        /// stored as 10 PM UTC.
        /// </summary>
        private Nullable<DateTime> _expirationDate;
        private bool _isExpired;
        /// <summary>
        /// Created once in the constructor with this license as its owner, and only exposed through
        /// a get-only property.
        /// </summary>
        private PurchaseInformation _purchaseInformation;
        /// <summary>
        /// Backing field for the purchase order number, exposed only through the protected virtual
        /// property below and copied by Clone.
        /// </summary>
        private string _purchaseInformationPurchaseOrderNumber;
        private Nullable<DateTime> _purchaseInformationPurchaseOrderDate;
        private string _vendor;
        private string _comments;
        private string _description;
        /// <summary>
        /// Id of the first license in a series, so a chain of replacements shares one family id.
        /// </summary>
        private int _familyId;
        /// <summary>
        /// Id of the license this one replaced; zero when nothing is set because it is a plain int.
        /// </summary>
        private int _previousLicenseId;
        private DateTime _createdDate;
        private DateTime _lastModifiedDate;
        private string _lastModifiedBy;
        private bool _workOrderForExpired;
        private bool _workOrderForPendingExpiration;

        private SoftwareTitle _title;
        private BrariVan.Core.BOM.Administration.Department _department;
        private Location _location;
        private SoftwareLicenseType _type;
        private SoftwareLicenseSourceType _sourceType;
        private SoftwareLicenseOrigin _origin;
        private SoftwareLicenseStatus _status;

        /// <summary>
        /// Raw list filled by the lazy loader; the typed collection wraps this same list and is
        /// built on first access.
        /// </summary>
        private IList _associatedAssets = new ArrayList();        private AssociatedAssetCollection _associatedAssetsCollection;
        /// <summary>
        /// Protected so derived types can reach the raw attachment list and its wrapper.
        /// </summary>
        protected IList _attachments = new ArrayList();        protected BaseAttachmentCollection _attachmentsCollection;
        /// <summary>
        /// Occurs when a property value changes.
        /// </summary>
        [field: NonSerialized()]
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Initializes a new instance of the <see cref="SoftwareLicense"/> class.
        /// </summary>
        public SoftwareLicense()
        {
            _editableObjectHelper = new EditableObjectHelper(this);
            _helper = new LazyLoaderHelper(this);
            // PurchaseInformation is given this license as its owner, so it is not shared with
            // other instances.
            _purchaseInformation = new PurchaseInformation(this);
            // A new license starts with today's date for both created and last modified, stored
            // directly and not passed through ToStoredDateTime.
            _createdDate = DateTime.Today;
            _lastModifiedDate = _createdDate;
        }
        /// <summary>
        /// Gets the database generated id.
        /// </summary>
        /// <value>The id.</value>
        public virtual int Id
        {
            get
            {
                return _id;
            }
        }
        /// <summary>
        /// Gets or sets the serial number.
        /// </summary>
        /// <value>The serial number.</value>
        public string SerialNumber
        {
            get
            {
                return _serialNumber;
            }
            set
            {
                // The change event is raised only when the value actually differs, so setting the
                // same serial twice fires nothing.
                if (!ValueUtility.AreValuesEqual(value, _serialNumber))
                {
                    _serialNumber = value;
                    NotifyPropertyChanged("SerialNumber");
                }
            }
        }
        /// <summary>
        /// Gets or sets the activation key.
        /// </summary>
        /// <value>The activation key.</value>
        public string ActivationKey
        {
            get
            {
                return _activationKey;
            }
            set
            {
                if (!ValueUtility.AreValuesEqual(value, _activationKey))
                {
                    _activationKey = value;
                    NotifyPropertyChanged("ActivationKey");
                }
            }
        }
        /// <summary>
        /// Gets or sets the number of licenses for this software license.
        /// </summary>
        /// <value>The license count.</value>
        public int LicenseCount
        {
            get
            {
                return _licenseCount;
            }
            set
            {
                if (!ValueUtility.AreValuesEqual(value, _licenseCount))
                {
                    _licenseCount = value;
                    NotifyPropertyChanged("LicenseCount");
                }
            }
        }
        /// <summary>
        /// Gets or sets a value indicating whether this instance is retired.
        /// </summary>
        /// <value><c>true</c> if this instance is retired; otherwise, <c>false</c>.</value>
        public bool IsRetired
        {
            get
            {
                return _isRetired;
            }
            set
            {
                if (!ValueUtility.AreValuesEqual(value, _isRetired))
                {
                    _isRetired = value;
                    NotifyPropertyChanged("IsRetired");
                }
            }
        }
        /// <summary>
        /// Gets or sets the retired date.
        /// </summary>
        /// <value>The retired date.</value>
        public Nullable<DateTime> RetiredDate
        {
            get
            {
                // HasValue and the null test check the same thing; a null stays null and a value
                // is shown in local time.
                if (_retiredDate.HasValue && _retiredDate != null)
                  return _retiredDate.Value.ToLocalTime();
                else
                  return _retiredDate;
            }
            set
            {
                if (!ValueUtility.AreValuesEqual(value, RetiredDate))
                {
                    // A null clears the date; any other value is turned into universal time before
                    // it is stored.
                    if (value == null || !value.HasValue)
                        _retiredDate = value;
                    else
                    {
                        // The data access object is opened and disposed around the conversion,
                        // though only ToUniversalTime is used inside it.
                        using (BrariVan.Core.DataAccess.DataAccess dataAccess = DataAccessFactory.GetInstance())
                        {
                            _retiredDate = value.Value.ToUniversalTime();
                        }
                    }
                    NotifyPropertyChanged("RetiredDate");
                }
            }
        }
        /// <summary>
        /// Gets or sets the expiration date.
        /// </summary>
        /// <value>The expiration date.</value>
        public Nullable<DateTime> ExpirationDate
        {
            get
            {
                if (_expirationDate.HasValue && _expirationDate != null)
                    return _expirationDate.Value.ToLocalTime();
                else
                    return _expirationDate;
            }
            set
            {
                if (!ValueUtility.AreValuesEqual(value, ExpirationDate))
                {
                    // Mirrors RetiredDate, storing universal time so the getter can give it back
                    // in local time.
                    if (value == null || !value.HasValue)
                        _expirationDate = value;
                    else
                        _expirationDate = value.Value.ToUniversalTime();
                    NotifyPropertyChanged("ExpirationDate");
                }
            }
        }
        /// <summary>
        /// Gets or sets a value indicating whether this instance is expired.
        /// </summary>
        /// <value><c>true</c> if this instance is expired; otherwise, <c>false</c>.</value>
        public bool IsExpired
        {
            get
            {
                return _isExpired;
            }
            set
            {
                if (!ValueUtility.AreValuesEqual(value, _isExpired))
                {
                    _isExpired = value;
                    NotifyPropertyChanged("IsExpired");
                }
            }
        }
        /// <summary>
        /// Gets or sets the work order for expired.
        /// </summary>
        /// <value>The work order for expired.</value>
        public bool WorkOrderForExpired
        {
            get
            {
                return _workOrderForExpired;
            }
            set
            {
                if (!ValueUtility.AreValuesEqual(value, _workOrderForExpired))
                {
                    _workOrderForExpired = value;
                    NotifyPropertyChanged("WorkOrderForExpired");
                }
            }
        }
        /// <summary>
        /// Gets or sets the work order for pending expiration.
        /// </summary>
        /// <value>The work order for pending expiration.</value>
        public bool WorkOrderForPendingExpiration
        {
            get
            {
                return _workOrderForPendingExpiration;
            }
            set
            {
                if (!ValueUtility.AreValuesEqual(value, _workOrderForPendingExpiration))
                {
                    _workOrderForPendingExpiration = value;
                    NotifyPropertyChanged("WorkOrderForPendingExpiration");
                }
            }
        }
        /// <summary>
        /// Gets the purchase information.
        /// </summary>
        /// <value>The purchase information.</value>
        public PurchaseInformation PurchaseInformation
        {
            get
            {
                return _purchaseInformation;
            }
        }

        /// <summary>
        /// Gets or sets the vendor.
        /// </summary>
        /// <value>The vendor.</value>
        public VendorInfo Vendor
        {
            // The vendor is stored only as a name, and a new VendorInfo is built on every read, so
            // two reads never return the same instance.
            get
            {
                if (string.IsNullOrEmpty(_vendor))
                    return null;
                else
                    return new VendorInfo(_vendor);
            }
            set
            {
                // Clearing an already empty vendor raises no event; an empty string is treated the
                // same as null.
                if (value == null)
                {
                    if (!string.IsNullOrEmpty(_vendor))
                    {
                        _vendor = null;
                        NotifyPropertyChanged("Vendor");
                    }
                }
                else if (!ValueUtility.AreValuesEqual(value.Name, _vendor))
                {
                    _vendor = value.Name;
                    NotifyPropertyChanged("Vendor");
                }
            }
        }
        /// <summary>
        /// Gets or sets the comments.
        /// </summary>
        /// <value>The comments.</value>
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
                    // An empty string is stored as null, so reading back after setting "" gives
                    // null.
                    _comments = (value == string.Empty ? null : value);
                    NotifyPropertyChanged("Comments");
                }
            }
        }
        /// <summary>
        /// Gets or sets the description.
        /// </summary>
        /// <value>The description.</value>
        public string Description
        {
            get
            {
                return _description;
            }
            set
            {
                if (!ValueUtility.AreValuesEqual(value, _description))
                {
                    _description = value;
                    NotifyPropertyChanged("Description");
                }
            }
        }
        /// <summary>
        /// Gets or sets the id of the previous license that was replaced by this one.
        /// </summary>
        /// <value>The PreviousLicenseId.</value>
        public int PreviousLicenseId
        {
            get
            {
                return _previousLicenseId;
            }
            set
            {
                if (!ValueUtility.AreValuesEqual(value, _previousLicenseId))
                {
                    _previousLicenseId = value;
                    NotifyPropertyChanged("PreviousLicenseId");
                }
            }
        }
        /// <summary>
        /// Gets or sets the id of the first license in a series of licenses.
        /// </summary>
        /// <value>The FamilyId.</value>
        public int FamilyId
        {
            get
            {
                return _familyId;
            }
            set
            {
                if (!ValueUtility.AreValuesEqual(value, _familyId))
                {
                    _familyId = value;
                    NotifyPropertyChanged("FamilyId");
                }
            }
        }
        /// <summary>
        /// Gets or sets the created date.
        /// </summary>
        /// <value>The created date.</value>
        public DateTime CreatedDate
        {
            // Stored in the data layer's form and shown in local time on read.
            get
            {
                return _createdDate.ToLocalTime();
            }
            set
            {
                if (!ValueUtility.AreValuesEqual(value, CreatedDate))
                {
                    // ToStoredDateTime decides the stored form of the value, so the getter's
                    // ToLocalTime depends on what that method returns.
                    using (BrariVan.Core.DataAccess.DataAccess dataAccess = DataAccessFactory.GetInstance())
                    {
                        _createdDate = dataAccess.ToStoredDateTime(value);
                    }
                    NotifyPropertyChanged("CreatedDate");
                }
            }
        }
        /// <summary>
        /// Gets or sets the last modified date.
        /// </summary>
        /// <value>The last modified date.</value>
        public DateTime LastModifiedDate
        {
            get
            {
                return _lastModifiedDate.ToLocalTime();
            }
            set
            {
                if (!ValueUtility.AreValuesEqual(value, LastModifiedDate))
                {
                    using (BrariVan.Core.DataAccess.DataAccess dataAccess = DataAccessFactory.GetInstance())
                    {
                        _lastModifiedDate = dataAccess.ToStoredDateTime(value);
                    }
                    NotifyPropertyChanged("LastModifiedDate");
                }
            }
        }
        /// <summary>
        /// Gets or sets the last modified by.
        /// </summary>
        /// <value>The last modified by.</value>
        public virtual TechnicianInfo LastModifiedBy
        {
            // Like Vendor, only the technician name is kept and a new TechnicianInfo is created on
            // each read.
            get
            {
                if (string.IsNullOrEmpty(_lastModifiedBy))
                    return null;
                else
                    return new TechnicianInfo(_lastModifiedBy);
            }
            set
            {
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
        /// <summary>
        /// Gets the title.
        /// </summary>
        /// <value>The title.</value>
        public SoftwareTitle Title
        {
            // Read-only here; the title is set only by the persistence layer or copied in Clone.
            get
            {
                return _title;
            }
        }
        /// <summary>
        /// Gets or sets the department.
        /// </summary>
        /// <value>The department.</value>
        public Department Department
        {
            get
            {
                return _department;
            }
            set
            {
                if (!ValueUtility.AreValuesEqual(value, _department))
                {
                    _department = value;
                    NotifyPropertyChanged("Department");
                }
            }
        }
        /// <summary>
        /// Gets or sets the location.
        /// </summary>
        /// <value>The location.</value>
        public Location Location
        {
            get
            {
                return _location;
            }
            set
            {
                if (!ValueUtility.AreValuesEqual(value, _location))
                {
                    _location = value;
                    NotifyPropertyChanged("Location");
                }
            }
        }
        /// <summary>
        /// Gets or sets the type.
        /// </summary>
        /// <value>The type.</value>
        public SoftwareLicenseType Type
        {
            get
            {
                return _type;
            }
            set
            {
                if (!ValueUtility.AreValuesEqual(value, _type))
                {
                    _type = value;
                    NotifyPropertyChanged("Type");
                }
            }
        }
        /// <summary>
        /// Gets or sets the type of the source.
        /// </summary>
        /// <value>The type of the source.</value>
        public SoftwareLicenseSourceType SourceType
        {
            get
            {
                return _sourceType;
            }
            set
            {
                if (!ValueUtility.AreValuesEqual(value, _sourceType))
                {
                    _sourceType = value;
                    NotifyPropertyChanged("SourceType");
                }
            }
        }
        /// <summary>
        /// Gets or sets the origin.
        /// </summary>
        /// <value>The origin.</value>
        public SoftwareLicenseOrigin Origin
        {
            get
            {
                return _origin;
            }
            set
            {
                if (!ValueUtility.AreValuesEqual(value, _origin))
                {
                    _origin = value;
                    NotifyPropertyChanged("Origin");
                }
            }
        }
        /// <summary>
        /// Gets or sets the status.
        /// </summary>
        /// <value>The status.</value>
        public SoftwareLicenseStatus Status
        {
            get
            {
                return _status;
            }
            set
            {
                if (!ValueUtility.AreValuesEqual(value, _status))
                {
                    _status = value;
                    NotifyPropertyChanged("Status");
                }
            }
        }

        /// <summary>
        /// Gets the number of attachments.
        /// </summary>
        /// <value>The attachments count.</value>
        public virtual Int32 AttachmentsCount
        {
            get
            {
                // Reading the count triggers the lazy load of attachments.
                return Attachments.Count;
            }
        }
        /// <summary>
        /// Gets the number of associated assets.
        /// </summary>
        /// <value>The associated assets count.</value>
        public virtual Int32 AssociatedAssetsCount
        {
            get
            {
                // Reading the count loads the associated assets if they are not already loaded.
                return (this.AssociatedAssets).Count;
            }
        }
        /// <summary>
        /// Gets the associated assets.
        /// </summary>
        /// <value>The associated assets.</value>
        public virtual AssociatedAssetCollection AssociatedAssets
        {
            get
            {
              // The load must run before the wrapper is built so the collection sees the stored
              // rows; "_license" names the back-reference field on each item.
              _helper.LoadCollection("_associatedAssets", this);
                if (_associatedAssetsCollection == null)
                    _associatedAssetsCollection = new AssociatedAssetCollection(_associatedAssets, this, "_license");
                return _associatedAssetsCollection;
            }
        }
        /// <summary>
        /// Gets the attachments.
        /// </summary>
        /// <value>The attachments.</value>
        public virtual BaseAttachmentCollection Attachments
        {
            get
            {
                // "_parent" is the field on each attachment that points back to this license.
                _helper.LoadCollection("_attachments", this);
                if (_attachmentsCollection == null)
                    _attachmentsCollection = new BaseAttachmentCollection(_attachments, this, "_parent");
                return _attachmentsCollection;
            }
        }
        /// <summary>
        /// Protected so only the persistence layer and subclasses see the flat purchase order
        /// fields behind PurchaseInformation.
        /// </summary>
        protected virtual Nullable<DateTime> PurchaseInformationPurchaseOrderDate
        {
            get
            {
                return _purchaseInformationPurchaseOrderDate;
            }
        }
        protected virtual string PurchaseInformationPurchaseOrderNumber
        {
            get
            {
                return _purchaseInformationPurchaseOrderNumber;
            }
        }


        /// <summary>
        /// Gets the number of licenses available.
        /// </summary>
        /// <value>The available count.</value>
        public Int32 AvailableCount
        {
            get
            {
                // Each associated asset uses one seat; for example 10 licenses with 12 assets
                // gives -2, which is returned as 0.
                Int32 availableCount = this.LicenseCount - this.AssociatedAssets.Count;
                // Should never be negative
                return (availableCount < 0) ? 0 : availableCount;
            }
        }
        /// <summary>
        /// Returns a <see cref="T:System.String"/> that represents the current <see cref="T:System.Object"/>.
        /// </summary>
        /// <returns>
        /// A <see cref="T:System.String"/> that represents the current <see cref="T:System.Object"/>.
        /// </returns>
        public override string ToString()
        {
            // Holds only the id, so two unsaved licenses both print "SoftwareLicense:0".
            return "SoftwareLicense:" + this.Id;
        }
        /// <summary>
        /// Begins an edit on an object.
        /// </summary>
        public void BeginEdit()
        {
            _editableObjectHelper.BeginEdit();
        }
        /// <summary>
        /// Discards changes since the last <see cref="M:System.ComponentModel.IEditableObject.BeginEdit"/> call.
        /// </summary>
        public void CancelEdit()
        {
            _editableObjectHelper.CancelEdit();
        }
        /// <summary>
        /// Pushes changes since the last <see cref="M:System.ComponentModel.IEditableObject.BeginEdit"/> or <see cref="M:System.ComponentModel.IBindingList.AddNew"/> call into the underlying object.
        /// </summary>
        public void EndEdit()
        {
            _editableObjectHelper.EndEdit();
        }
        /// <summary>
        /// Notifies the property changed.
        /// </summary>
        /// <param name="eventInformation">The event information.</param>
        private void NotifyPropertyChanged(string eventInformation)
        {
            // Checked so that a license with no subscribers raises nothing; the event is not
            // serialized, so a deserialized copy starts with no subscribers.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(eventInformation));
            }
        }

        /// <summary>
        /// Creates a new object that is a copy of the current instance.
        /// </summary>
        /// <returns>
        /// A new object that is a copy of this instance.
        /// </returns>
        public object Clone()
        {
            // The default copy is shallow and keeps the id.
            return this.Clone(false);
        }
        /// <summary>
        /// Creates a new object that is a copy of the current instance.
        /// </summary>
        /// <returns>
        /// A new object that is a copy of this instance.
        /// </returns>
        public object Clone(bool deepClone)
        {
            return this.Clone(deepClone, false);
        }
        /// <summary>
        /// Creates a new object that is a copy of the current instance.
        /// </summary>
        /// <returns>
        /// A new object that is a copy of this instance.
        /// </returns>
        public object Clone(bool deepClone, bool clearId)
        {
            #region Clone
            // The constructor runs first, so the copy has its own edit helper, lazy loader and
            // PurchaseInformation.
            SoftwareLicense copy = new SoftwareLicense();
            // With clearId set, the id stays zero, so the copy is saved as a new record.
            if (!clearId)
                copy._id = this._id;
            copy._activationKey = _activationKey;
            copy._comments = _comments;
            copy._createdDate = _createdDate;
            copy._department = _department;
            copy._description = _description;
            copy._expirationDate = _expirationDate;
            copy._familyId = _familyId;
            copy._isExpired = _isExpired;
            copy._isRetired = _isRetired;
            copy._lastModifiedBy = _lastModifiedBy;
            copy._lastModifiedDate = _lastModifiedDate;
            copy._licenseCount = _licenseCount;
            copy._location = _location;
            copy._origin = _origin;
            copy._previousLicenseId = _previousLicenseId;
            copy._purchaseInformationPurchaseOrderDate = _purchaseInformationPurchaseOrderDate;
            copy._purchaseInformationPurchaseOrderNumber = _purchaseInformationPurchaseOrderNumber;
            copy._retiredDate = _retiredDate;
            copy._serialNumber = _serialNumber;
            copy._sourceType = _sourceType;
            copy._status = _status;
            copy._title = _title;
            copy._type = _type;
            copy._vendor = _vendor;
            copy._workOrderForExpired = _workOrderForExpired;
            copy._workOrderForPendingExpiration = _workOrderForPendingExpiration;

            #endregion
            #region Clone lazy loaded properties
            // A shallow copy shares the same asset and attachment lists and wrappers with the
            // source, so adding to one adds to both.
            if (!deepClone)
            {
                copy._associatedAssets = this._associatedAssets;
                copy._associatedAssetsCollection = this._associatedAssetsCollection;
                // In a deep copy, assets are copied only if their collection was already built,
                // while attachments are always loaded through the property and each one is cloned,
                // clearing ids when clearId is set.
                copy._attachments = this._attachments;                copy._attachmentsCollection = this._attachmentsCollection;            }            else            {                if (_associatedAssetsCollection != null)                {                    AssociatedAssetCollection associatedAssetscollectionCopy = (AssociatedAssetCollection)_associatedAssetsCollection.Clone(deepClone);                    foreach (AssociatedAsset associatedAssetscollectionItem in associatedAssetscollectionCopy)                    {                        copy.AssociatedAssets.Add(associatedAssetscollectionItem);                    }                }                if (this.Attachments != null)                {                    foreach (BaseAttachment attachmentsItem in this.Attachments)                    {                        copy.Attachments.Add(attachmentsItem.Clone(deepClone, clearId) as BaseAttachment);                    }                }
            }
            #endregion
            // The event has no subscribers on the copy, since the handler list is never copied.
            return copy;
        }
    }
}
