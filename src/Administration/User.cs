/*
 * Persistent user record. Department, department number and location are kept as plain strings,
 * and contact and self-service views are created on first access. It also holds two user-defined
 * string slots, security fields exposed only through protected getters, and a lazily loaded
 * session list. Public setters compare through ValueUtility and raise PropertyChanged only on a
 * real change, while edit transactions go to an EditableObjectHelper. Equality matches by Id or,
 * while either Id is 0, by FullName. The ToAddress form of TryGetEmailAddress reuses the string
 * form.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using BrariVan.Utility.Common;
using BrariVan.Core.DataAccess;
using BrariVan.Core.BOM.Notification;

namespace BrariVan.Core.BOM.Administration
{
	[Serializable()]
	[GenerateDAO(true)]
	public class User : LockablePersistentObject, System.ComponentModel.INotifyPropertyChanged, System.ComponentModel.IEditableObject, IClonableBOMObject, IIndexedBOMObject, IBOMObjectWithId
	{
    
		private EditableObjectHelper _editableObjectHelper = null;
		/// <summary>
		/// Used by UserSessions to load _userSessions each time that property is read.
		/// </summary>
		private LazyLoaderHelper _helper = null;
    
		/// <summary>
		/// Lookup values are held as names only; the Department, DepartmentNumber and Location
		/// properties wrap them in new info objects on each read.
		/// </summary>
		private string _departmentNumber = null;
		private string _department = null;
		private string _location = null;
		private int _id = 0;
		private string _fullName =null;
		private string _title =null;


		/// <summary>
		/// Left null until the matching property is first read, then created with this user as
		/// owner; Clone does not copy them.
		/// </summary>
		private PhoneContact _phoneContact = null;
		private EmailContact _emailContact = null;
		private FaxContact _faxContact = null;

		/// <summary>
		/// Raw contact values; within this class they are read only by Clone, plus _emailAddress by
		/// the protected EmailAddress getter.
		/// </summary>
		private string _phone = null;
		private string _phoneExtension = null;
		private string _emailAddress = null;
		private string _fax = null;
		private string _imagePath =null;
    

		private LanguagePreference _languagePreference = LanguagePreference.None;

		#region UserPreferences
		/// <summary>
		/// Nullable, so an unset policy stays null rather than reading as 0.
		/// </summary>
		private int? _passwordPolicy = null;
		private SelfService _selfService = null;
		private UserDefinedFieldsDictionary _userDefinedFields = null;
		#region userdefinedfields
		/// <summary>
		/// Holds one UdfMappedFieldHelper per user-defined string slot, registered under
		/// UserDefinedFieldType.String in the constructor.
		/// </summary>
		private MappedFieldHelperCollection _userDefinedStringFields = null;
		private string _userDef1 = null;
		private string _userDef2 = null;
		#endregion userdefinedfields
    


		#endregion
		#region securitypackageinfo

		private string _userName = null;
		private string _password = null;
		private string _domainUser = null;
		private string _sid = null;
		private AuthorizationType _authorizationType;
		private bool _selfServiceIsLicensed=false;
		private string _employeeId = null;
		#endregion
		#region events

		[field: NonSerialized]
		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
		#endregion
		// Default constructor for use by NHibernate and Xpo
		public User()
		{
			_editableObjectHelper = new EditableObjectHelper(this);
			_helper = new LazyLoaderHelper(this);
      
			// Capacity 2 matches the two helpers added next; the field names are passed as
			// strings, so the compiler does not check them against _userDef1 and _userDef2.
			_userDefinedStringFields = new MappedFieldHelperCollection(new ArrayList(2), 2);
			_userDefinedStringFields.Add(new UdfMappedFieldHelper(this, "_userDef1"));
			_userDefinedStringFields.Add(new UdfMappedFieldHelper(this, "_userDef2"));
			_userDefinedFields = new UserDefinedFieldsDictionary();
			_userDefinedFields.Add(UserDefinedFieldType.String, _userDefinedStringFields);
		}

    
		#region Setter Getters

		#region Department Number
		public virtual DepartmentNumberInfo DepartmentNumber
		{
			get
			{
				// Null or empty storage reads as null; otherwise a new DepartmentNumberInfo is
				// built per read, so two reads return distinct objects.
				if(string.IsNullOrEmpty(_departmentNumber))
				{
					return null;
				}
				return new DepartmentNumberInfo(_departmentNumber);
			}
			set
			{
				
				// Clearing raises the event only when something was stored; setting null over null
				// or "" changes nothing and leaves "" in place.
				if(value==null)
				{
					if(!string.IsNullOrEmpty(_departmentNumber))
					{
						_departmentNumber = null;
						NotifyPropertyChanged("DepartmentNumber");
					}
				}
				else if(!ValueUtility.AreValuesEqual(value.Number, _departmentNumber))
				{
					_departmentNumber = value.Number;
					NotifyPropertyChanged("DepartmentNumber");
				}
			}
		}
		#endregion
		#region Department
		public virtual DepartmentInfo Department
		{
			get
			{
				if(string.IsNullOrEmpty(_department))
				{
					return null;
				}
				return new DepartmentInfo(_department);
			}
			set
			{
				
				// Same rule as DepartmentNumber, keyed on the info's Name.
				if(value==null)
				{
					if(!string.IsNullOrEmpty(_department))
					{
						_department = null;
						NotifyPropertyChanged("Department");
					}
				}
				else if(!ValueUtility.AreValuesEqual(value.Name, _department))
				{
					_department = value.Name;
					NotifyPropertyChanged("Department");
				}
			}
		}
		#endregion
		#region Location
		public virtual LocationInfo Location
		{
			get
			{
				if(string.IsNullOrEmpty(_location))
				{
					return null;
				}
				return new LocationInfo(_location);
			}
			set
			{
				// Same clear-or-compare rule as Department, storing only value.Name.
				if(value==null)
				{
					if(!string.IsNullOrEmpty(_location))
					{
						_location = null;
						NotifyPropertyChanged("Location");
					}
				}
				else if(!ValueUtility.AreValuesEqual(value.Name, _location))
				{
					_location = value.Name;
					NotifyPropertyChanged("Location");
				}
			}
		}
		#endregion
		
		#region Contact

		public PhoneContact Phone
		{
			get
			{
				if(_phoneContact == null)
				{
					_phoneContact = new PhoneContact(this);
				}
				return _phoneContact;
			}
		}
		public FaxContact Fax
		{
			get
			{
				if(_faxContact == null)
				{
					_faxContact = new FaxContact(this);
				}
				return _faxContact;
			}
		}
				
		public EmailContact Email
		{
			get
			{
				if(_emailContact == null)
				{
					_emailContact = new EmailContact(this);
				}
				return _emailContact;
			}
		}

		#endregion

		#region LanguagePreference
		public virtual LanguagePreference LanguagePreference
		{
			get
			{
				return _languagePreference;
			}
			set
			{
				if(!ValueUtility.AreValuesEqual(value, _languagePreference))
				{
					_languagePreference = value;
					NotifyPropertyChanged("LanguagePreference");
				}
			}
		}
		#endregion
    
		#region SelfService
		public SelfService SelfService
		{
			get
			{
				if(_selfService == null)
				{
					_selfService = new SelfService(this);
				}
				return _selfService;
			}
		}
		#endregion
    
		#region UserDefinedFields
		/// <summary>
		/// Built in the constructor and never replaced within this class, so the getter does not
		/// return null.
		/// </summary>
		public UserDefinedFieldsDictionary UserDefinedFields
		{
			get
			{
				return _userDefinedFields;
			}
		}
		#endregion

		#region Id
		/// <summary>
		/// Id has a public setter here that raises PropertyChanged only when the value changes.
		/// </summary>
		public virtual int Id
		{
			get
			{
				return _id;
			}
			set
			{
				if(!ValueUtility.AreValuesEqual(value, _id))
				{
					_id = value;
					NotifyPropertyChanged("Id");
				}
			}
		}
		#endregion
    	#region FullName
		public virtual string FullName
		{
			get
			{
				return _fullName;
			}
			set
			{
				if(!ValueUtility.AreValuesEqual(value, _fullName))
				{
					_fullName = value;
					NotifyPropertyChanged("FullName");
				}
			}
		}
		#endregion

    
		#region Title
		public virtual string Title
		{
			get
			{
				return _title;
			}
			set
			{
				if(!ValueUtility.AreValuesEqual(value, _title))
				{
					_title = value;
					NotifyPropertyChanged("Title");
				}
			}
		}
		#endregion
    
    
		#region EmployeeId
		public virtual string EmployeeId
		{
			get
			{
				return _employeeId;
			}
			set
			{
				if(!ValueUtility.AreValuesEqual(value, _employeeId))
				{
					_employeeId = value;
					NotifyPropertyChanged("EmployeeId");
				}
			}
		}
		#endregion
    
		#region ImagePath
		public string ImagePath
		{
			get
			{
				return _imagePath;
			}
			set
			{
				if(!ValueUtility.AreValuesEqual(value, _imagePath))
				{
					_imagePath = value;
					NotifyPropertyChanged("ImagePath");
				}
			}
		}
		#endregion



		#region LUserTechSessions
		/// <summary>
		/// LoadCollection is called on every read. The wrapper around _userSessions, with this user
		/// as source and "_user" as target field name, is built on the first read and reused
		/// afterwards.
		/// </summary>
		public virtual UserSessionCollection UserSessions
		{
			get 
			{
				_helper.LoadCollection("_userSessions", this);
				if (_userSessionsCollection == null) 
				{
					_userSessionsCollection = new UserSessionCollection(_userSessions, this, "_user");
				}
				return _userSessionsCollection; 
			}
		}

		#endregion LUserTechSessions 
		#endregion
    
		#region for NH Mapping
		#region email
		/// <summary>
		/// Protected getter-only members; this class declares no setters for them, and Clone copies
		/// their backing fields.
		/// </summary>
		protected virtual string EmailAddress
		{
			get{return _emailAddress;}
		}


		#endregion
		#region SecurityPackageInfo
		protected virtual string Sid
		{
			get{return _sid;}
		}
		#region UDFs
		protected virtual string UserDef1 
		{
			get {return _userDef1;}
		}
		protected virtual string UserDef2 
		{
			get {return _userDef2;}
		}
		#endregion UDFs
		protected virtual string UserName
		{
			get{return _userName;}
		}
		protected virtual string Password
		{
			get{return _password;}
		}
		protected virtual string DomainUser
		{
			get{return _domainUser;}
		}
		protected virtual int? PasswordPolicy
		{
			get{return _passwordPolicy;}
		}
		protected virtual AuthorizationType AuthorizationType
		{
			get{return _authorizationType;}
		}


		protected virtual bool SelfServiceIsLicensed
		{
			get{return _selfServiceIsLicensed;}
      
		}
		#endregion
		#endregion

		/// <summary>
		/// Cached wrapper, null until UserSessions is first read.
		/// </summary>
		private UserSessionCollection _userSessionsCollection;
    
    
    
		/// <summary>
		/// Starts as an empty ArrayList so the session wrapper always has a list to wrap.
		/// </summary>
		private IList _userSessions=new ArrayList();
    
		public object Clone()
		{
			return this.Clone(true, false);
		}
		public object Clone(bool deepClone)
		{
			return Clone(deepClone, false);
		}
		/// <summary>
		/// Builds a fresh User, so the clone gets its own editable, lazy-load and user-defined
		/// field helpers. Sessions, contact objects, self-service and base-class state are not
		/// copied here.
		/// </summary>
		public object Clone(bool deepClone, bool clearId)
		{
			User clone = new User();
			if (!clearId)
			{
				clone._id = this._id;
			}
			clone._departmentNumber = this._departmentNumber;
			clone._department = this._department;
			clone._location = this._location;
			clone._fullName = this._fullName;
			clone._title = this._title;
      
      
			clone._phone = this._phone;
			clone._phoneExtension = this._phoneExtension;
			clone._emailAddress = this._emailAddress;
			clone._fax = this._fax;
			clone._imagePath = this._imagePath;
      
			clone._languagePreference = this._languagePreference;
      
			clone._passwordPolicy = this._passwordPolicy;

      
			// Copying the raw slots is enough because the clone's constructor bound its own
			// helpers to these same field names.
			clone._userDef1 = this._userDef1;
			clone._userDef2 = this._userDef2;

      
			clone._userName = this._userName;
			clone._password = this._password;
			clone._domainUser = this._domainUser;
			clone._sid = this._sid;
			clone._authorizationType = this._authorizationType;
			clone._selfServiceIsLicensed = this._selfServiceIsLicensed;
			clone._employeeId = this._employeeId;
			
			return clone;
		}

		#region IEditableObject Members

		public void BeginEdit()
		{
			this._editableObjectHelper.BeginEdit();
		}

		public void CancelEdit()
		{
			this._editableObjectHelper.CancelEdit();
		}

		public void EndEdit()
		{
			this._editableObjectHelper.EndEdit();
		}

		#endregion
		/// <summary>
		/// Example: an unsaved user prints "User:0".
		/// </summary>
		public override string ToString()
		{
			return "User:"+ this.Id;
		}

		public override bool Equals(object obj)
		{
			if (obj != null && obj is User)
			{
				// If the object hasn't gotten an Id yet we need to check equality on
				// the properties instead of the Id, since the Id would be 0 for multiple objects
				if (Id == 0 || ((User)obj).Id == 0)
				{
					// Two unsaved users with the same FullName are equal here, and two null
					// FullNames also match.
					return FullName == ((User)obj).FullName;
				}
				else
				{
					return Id == ((User)obj).Id;
				}
			}
			return false;
		}
    
		public override int GetHashCode()
		{
			// Constant so that objects equal by FullName before an Id is assigned still share a
			// hash code.
			return 0;
		}
    
		/// <summary>
		/// Succeeds only when the address is neither null nor empty per ValueUtility; otherwise the
		/// out value is null and false is returned.
		/// </summary>
		public bool TryGetEmailAddress(out string emailAddress)
		{
			bool getSuccessful = false;
			emailAddress = null;
			bool hasEmailAddress = Email != null && ValueUtility.IsNotEmptyOrNullString(Email.Address);
      			if(hasEmailAddress)
			{
				emailAddress = Email.Address;
				getSuccessful = true;
			}

			return getSuccessful;
		}
		
		/// <summary>
		/// Reuses the string overload, then pairs the address with FullName, or with an empty
		/// display name when FullName is null.
		/// </summary>
		public bool TryGetEmailAddress(out ToAddress emailAddress)
		{
			bool getSuccessful = false;
			emailAddress = null;

			string address;
			if(TryGetEmailAddress(out address))
			{
				string displayName = GetDisplayName();
				emailAddress = new ToAddress(address, displayName);
				getSuccessful = true;
			}
			return getSuccessful;
		}
		
		private string GetDisplayName()
		{
			string displayName = string.Empty;
			if(FullName != null)
			{
				displayName = FullName;
			}
			return displayName;
		}
	
		#region Notification (events)
		private void NotifyPropertyChanged(string eventInformation)
		{
			if (PropertyChanged != null) 
			{
				PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(eventInformation)); 
			}
		}
		#endregion
	}

	[Serializable()]
	public class UserCollection : BindingCollection<User>
	{
		public UserCollection() {}
		public UserCollection(IList l):base(new BaseUserCollection(l)) {}
		public UserCollection(IList l, int maxCapacity):base(new BaseUserCollection(l, maxCapacity)) {}
		public UserCollection(IList l, object source, string targetFieldName):base(new BaseUserCollection(l,source,targetFieldName)) {}
	}


	[Serializable()]
	class BaseUserCollection : BOMCollection<User>
	{
		internal BaseUserCollection() {}
		internal BaseUserCollection(IList l):base(l) {}
		internal BaseUserCollection(IList l, int maxCapacity):base(l, maxCapacity) {}
		internal BaseUserCollection(IList l, object source, string targetFieldName):base(l, source, targetFieldName) {}
	}

}
