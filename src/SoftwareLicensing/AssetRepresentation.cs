/*
 * Keeps a flat, editable copy of one asset's identity, location, user and assigned-license data,
 * plus a binding collection of such copies with a lookup by asset id. One constructor fills the
 * copy from an AssetRelationship; afterwards each property reads and writes its field directly.
 * The exception is LastAuditDate, which stores UTC and returns local time.
 */
using System;
using System.Collections;

namespace BrariVan.Core.BOM.SoftwareLicensing
{
    [Serializable]
    public class AssetRepresentation
    {
        public AssetRepresentation()
        {}

        /// <summary>
        /// Copies the values that AssetRelationship supplies. The three assigned-license fields are
        /// not set here, so they keep their defaults: empty strings and a null id. Copied strings
        /// replace the empty-string defaults, and they replace them with null if the source returns
        /// null.
        /// </summary>
        public AssetRepresentation(AssetRelationship assetRelationship)
        {
            this._assetDepartment = assetRelationship.Department;
            this._assetId = assetRelationship.Id;
            this._assetIdentifier = assetRelationship.Identifier;
            this._assetLocation = assetRelationship.Location;
            this._assetName = assetRelationship.Name;
            this._assetType = assetRelationship.AssetType;
            this._hasSoftwareTitle = assetRelationship.HasSoftwareTitle;
            this._userDepartment = assetRelationship.UserDepartment;
            this._userLocation = assetRelationship.UserLocation;
            this._userName = assetRelationship.UserName;
            this._assetDepartmentNumber = assetRelationship.DepartmentNumber;
            // Goes through the property rather than the field, so the date is converted to UTC
            // before storage; a value of unspecified kind is treated as local time.
            this.LastAuditDate = assetRelationship.LastAuditDate;
        }

        public int AssetId
        {
            get { return this._assetId; }
            set { this._assetId = value; }
        }

        public string AssetIdentifier
        {
            get { return this._assetIdentifier; }
            set { this._assetIdentifier = value; }
        }

        public string AssetName
        {
            get { return this._assetName; }
            set { this._assetName = value; }
        }

        public string AssetDepartment
        {
            get { return this._assetDepartment; }
            set { this._assetDepartment = value; }
        }

        public string AssetLocation
        {
            get { return this._assetLocation; }
            set { this._assetLocation = value; }
        }

        public string UserName
        {
            get { return this._userName; }
            set { this._userName = value; }
        }

        public string UserDepartment
        {
            get { return this._userDepartment; }
            set { this._userDepartment = value; }
        }

        public string UserLocation
        {
            get { return this._userLocation; }
            set { this._userLocation = value; }
        }

        public string AssignedLicense
        {
            get { return this._assignedLicense; }
            set { this._assignedLicense = value; }
        }

        public int? AssignedLicenseId
        {
            get { return this._assignedLicenseId; }
            set { this._assignedLicenseId = value; }
        }

        public string AssignedLicenseSerialNumber
        {
            get { return this._assignedLicenseSerialNumber; }
            set { this._assignedLicenseSerialNumber = value; }
        }

        public bool HasSoftwareTitle
        {
            get { return this._hasSoftwareTitle; }
            set { this._hasSoftwareTitle = value; }
        }

        public DateTime? LastAuditDate
        {
            // Null stays null, and a stored value is returned as local time. Example: at UTC-5, a
            // stored 15:00 UTC reads as 10:00.
            get { return this._lastAuditDate.HasValue ? this._lastAuditDate.Value.ToLocalTime() : this._lastAuditDate; }
            set { this._lastAuditDate = value.HasValue ? value.Value.ToUniversalTime() : value; }
        }

        public string AssetDepartmentNumber
        {
            get { return this._assetDepartmentNumber; }
            set { this._assetDepartmentNumber = value; }
        }

        public string AssetType
        {
            get { return this._assetType; }
            set { this._assetType = value; }
        }

        /// <summary>
        /// Most string fields start as empty strings, but _assetType and _assetDepartmentNumber
        /// start as null, so an object from the parameterless constructor can show either.
        /// </summary>
        private string _assetType;
        private int _assetId;
        private string _assetIdentifier = string.Empty;
        private string _assetName = string.Empty;
        private string _assetDepartment = string.Empty;
        private string _assetDepartmentNumber;
        private string _assetLocation = string.Empty;
        private string _userName = string.Empty;
        private string _userDepartment = string.Empty;
        private string _userLocation = string.Empty;
        private string _assignedLicense = string.Empty;
        /// <summary>
        /// Null means no license id has been assigned.
        /// </summary>
        private int? _assignedLicenseId;
        private string _assignedLicenseSerialNumber = string.Empty;
        private bool _hasSoftwareTitle;
        private DateTime? _lastAuditDate;
    }

    /// <summary>
    /// Each constructor that takes a list wraps it in a BaseAssetRepresentationCollection; the
    /// parameterless one uses the base class default.
    /// </summary>
    [Serializable]
    public class AssetRepresentationCollection : BindingCollection<AssetRepresentation>
    {
        #region Constructors

        public AssetRepresentationCollection()
            : base()
        {
        }

        //
        // summary:
        //		Constructs a collection that mirrors the specified list
        //
        public AssetRepresentationCollection(IList l)
            : base(new BaseAssetRepresentationCollection(l))
        {
        }

        //
        // summary:
        //		Constructs a collection with an internal list that
        //		does not exceed the specified size.  The internal
        //		list will be created when an item is added.
        //
        // parameters:
        //		maxCapacity	- max number of items that may be added to the
        //					  this instance.  a value of zero indicates
        //					  there is no limit.
        //
        public AssetRepresentationCollection(IList l, int maxCapacity)
            : base(new BaseAssetRepresentationCollection(l, maxCapacity))
        {
        }

        //
        // summary:
        //		Constructs a collection that will update the
        //		specified target when the collection is modified.
        //
        // parameters:
        //		list		- list to use as a collection
        //		source		- object that manages target's contents
        //
        public AssetRepresentationCollection(IList l, object source, string targetFieldName)
            : base(new BaseAssetRepresentationCollection(l, source, targetFieldName))
        {
        }

        #endregion

        /// <summary>
        /// Scans the items in list order and returns the first one whose AssetId matches, or null
        /// when none does, so duplicate ids resolve to the earliest item.
        /// </summary>
        public AssetRepresentation FindAssetRepresentation(int assetId)
        {
            foreach (AssetRepresentation request in this)
            {
                if (request.AssetId == assetId)
                {
                    return request;
                }
            }

            return null;
        }
    }
}
