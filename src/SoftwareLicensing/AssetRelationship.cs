/*
 * Holds a fixed snapshot of one asset's identity, department, location, user and audit data,
 * filled by copying from an AssetRepresentation or by cloning another instance. Only
 * HasSoftwareTitle can be changed after construction. The audit date is stored in UTC and read
 * back in local time. Two instances are equal by Id when both Ids are nonzero, and otherwise by
 * Name, which falls back to Identifier.
 */
using System;

namespace BrariVan.Core.BOM.SoftwareLicensing
{
	[Serializable]
	[GenerateDAO(false, "SoftwareLicensingRelationships.hbm.xml")]
	public class AssetRelationship : ICrossDomainRelationship, IClonableBOMObject
	{
		private int _id;
		private string _identifier;
		private string _name;
		
		private string _department;
		private string _location;
		
		private string _userName;
		private string _userDepartment;
		private string _userLocation;
		
		private DateTime? _lastAuditDate;
		
		private string _departmentNumber;
		private string _assetType;
		
		private bool _hasSoftwareTitle;
		
		public AssetRelationship()
		{
		}
		
		public AssetRelationship(AssetRepresentation assetRepresentation)
			: this()
		{
			_department = assetRepresentation.AssetDepartment;
			_hasSoftwareTitle = assetRepresentation.HasSoftwareTitle;
			_id = assetRepresentation.AssetId;
			_identifier = assetRepresentation.AssetIdentifier;
			_location = assetRepresentation.AssetLocation;
			_name = assetRepresentation.AssetName;
			_userDepartment = assetRepresentation.UserDepartment;
			_userLocation = assetRepresentation.UserLocation;
			_userName = assetRepresentation.UserName;
			_departmentNumber = assetRepresentation.AssetDepartmentNumber;
			_assetType = assetRepresentation.AssetType;
			
			// Goes through the private setter instead of assigning the field, so the copied date
			// is converted to UTC before it is stored.
			this.LastAuditDate = assetRepresentation.LastAuditDate;
		}
		
		public virtual int Id
		{
			get
			{
				return _id;
			}
		}
		
		public virtual string Identifier
		{
			get
			{
				return _identifier;
			}
		}
		
		public virtual string Name
		{
			get
			{
				// A null name falls back to the identifier, so Equals and ToString still have text
				// to use; an empty name is returned as is.
				if (_name == null)
				{
					return _identifier;
				}
				
				return _name;
			}
		}
		
		public virtual string Department
		{
			get
			{
				return _department;
			}
		}
		
		public virtual string Location
		{
			get
			{
				return _location;
			}
		}
		
		public virtual string UserName
		{
			get
			{
				return _userName;
			}
		}
		
		public virtual string UserDepartment
		{
			get
			{
				return _userDepartment;
			}
		}
		
		public virtual string UserLocation
		{
			get
			{
				return _userLocation;
			}
		}
		
		public virtual DateTime? LastAuditDate
		{
			get
			{
				// A null date is returned unchanged; a stored UTC value is shifted to local time
				// on each read.
				if (_lastAuditDate == null || !_lastAuditDate.HasValue)
				{
					return _lastAuditDate;
				}
				
				return _lastAuditDate.Value.ToLocalTime();
			}
			
			private set
			{
				// ToUniversalTime treats a Local or Unspecified value as local time and leaves a
				// Utc value unchanged, so the field always holds UTC.
				_lastAuditDate = value == null ? value : value.Value.ToUniversalTime();
			}
		}

		public virtual string DepartmentNumber
		{
			get
			{
				return _departmentNumber;
			}
		}
		
		public virtual string AssetType
		{
			get
			{
				return _assetType;
			}
		}
		
		public virtual bool HasSoftwareTitle
		{
			get
			{
				return this._hasSoftwareTitle;
			}
			
			set
			{
				this._hasSoftwareTitle = value;
			}
		}

		public override string ToString()
		{
			// Uses Name, so an unnamed asset shows its identifier here.
			return "AssetRelationship:" + Id + ":" + Name;
		}
		
        public override bool Equals(object obj)
		{
			if (obj != null && obj is AssetRelationship)
			{
				// If either side has Id 0, Names decide: an asset with Id 0 named "A" equals one
				// with Id 7 named "A".
				if (Id == 0 || ((AssetRelationship)obj).Id == 0)
				{
					return Name == ((AssetRelationship)obj).Name;
				} 
				else
				{
					// With both Ids nonzero, only the Ids count: Id 7 named "A" equals Id 7 named
					// "B".
					return Id == ((AssetRelationship)obj).Id;
				}
			}
			
			return false;
		}
		
		/// <summary>
		/// Returns the same value for every instance, since Equals may match by Id or by Name and
		/// objects that are equal must get the same hash code.
		/// </summary>
		public override int GetHashCode()
		{
			return typeof(AssetRelationship).GetHashCode();
		}

		#region IClonableBOMObject Members

		public object Clone()
		{
			return this.Clone(false);
		}

		public object Clone(bool deepClone)
		{	
			return this.Clone(deepClone, false);
		}
        
		/// <summary>
		/// The flags do not change the result: every field, Id included, is copied directly, and
		/// the stored UTC date is copied without a second conversion.
		/// </summary>
		public object Clone(bool deepClone, bool clearId)
		{
			return new AssetRelationship()
			{
				_department = this._department,
				_hasSoftwareTitle = this._hasSoftwareTitle,
				_id = this._id,
				_identifier = this._identifier,
				_location = this._location,
				_name = this._name,
				_userDepartment = this._userDepartment,
				_userLocation = this._userLocation,
				_userName = this._userName,
				_lastAuditDate = this._lastAuditDate,
				_departmentNumber = this._departmentNumber,
				_assetType = this._assetType,
			};
		}

		#endregion
	}
}
