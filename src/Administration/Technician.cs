/*
 * Represents a technician record that persists through the lazy-loading base class and binds to
 * editors through change notification and IEditableObject. Setters raise PropertyChanged only on a
 * real change. Department values are stored as strings and rebuilt into info objects on each read,
 * and contact and escalation views are created on first use. User sessions load on demand behind a
 * cached wrapper. Identity uses the Id, falling back to Name for unsaved objects, and Clone copies
 * every stored field with optional deep copying of sessions.
 */
using System;
using System.Collections.Generic;
using BrariVan.Core.DataAccess;
using BrariVan.Core.FileStorage;
using BrariVan.Utility.Common;
using System.Collections;
using System.ComponentModel;
using BrariVan.Core.BOM.Inventory;
using BrariVan.Framework.ErrorHandling;
using BrariVan.Core.BOM.Notification;
using BrariVan.Utility.Filter;


namespace BrariVan.Core.BOM.Administration
{
    [Serializable]
	[GenerateDAO(true)]
	public class Technician : LazyPersistentObject, INotifyPropertyChanged, IEditableObject, IBOMObjectWithId
	{
		#region Events
		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;
		#endregion

		#region Constructors
		/// <summary>
		/// Each instance gets its own edit helper and lazy loader bound to itself; Clone builds
		/// copies through this constructor, so copies never share them.
		/// </summary>
		public Technician()
		{
			_editableObjectHelper = new EditableObjectHelper(this);
            helper = new LazyLoaderHelper(this);
		}
		#endregion

		#region Public Properties
		public virtual int Id
		{
			get { return _id; }
		}

		public virtual string Name
		{
			get { return _name; }
			set
			{
				if (ValueUtility.AreValuesEqual(value, _name) == false)
				{
					_name = value;
					NotifyPropertyChanged("Name");
				}
			}
		}

		public virtual Policy Policy
		{
			get { return _policy; }
		}

		public virtual UserSessionCollection UserSessions
		{
			get
			{
                // Loads the _userSessions field before anything reads it, so the wrapper below
                // sees the stored sessions.
                helper.LoadCollection("_userSessions", this);
                if (_userSessionsCollection == null)
				{
                    // Built once and cached; the wrapper is handed this technician and the target
                    // field name _technician.
                    _userSessionsCollection = new UserSessionCollection(_userSessions, this, "_technician");
				}
				return _userSessionsCollection;
			}
		}

		public PhoneContact Phone
		{
			get 
			{ 
				// Created on first access and cached, so repeated reads return the same object;
				// Fax, Email, Pager, TextMessage and EscalationInfo follow the same pattern.
				if (_phoneContact == null)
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
				if (_faxContact == null)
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
				if (_emailContact == null)
				{
					_emailContact = new EmailContact(this);
				}
				return _emailContact;
			}
		}

		public PagerContact Pager
		{
			get
			{
				if (_pagerContact == null)
				{
					_pagerContact = new PagerContact(this);
				}
				return _pagerContact;
			}
		}

		public TextMessageContact TextMessage
		{
			get
			{
				if (_textMessageContact == null)
				{
					_textMessageContact = new TextMessageContact(this);
				}
				return _textMessageContact;
			}
		}

		public EscalationInfo EscalationInfo
		{
			get
			{
				if (_escalationInfo == null)
				{
					_escalationInfo = new EscalationInfo(this);
				}
				return _escalationInfo;
			}
		}

		public virtual string Title
		{
			get { return _title; }
			set
			{
				if (ValueUtility.AreValuesEqual(value, _title) == false)
				{
					_title = value;
					NotifyPropertyChanged("Title");
				}
			}
		}

        public virtual string ModemPort
        {
            get { return _modemPort; }
            set
            {
                if (ValueUtility.AreValuesEqual(value, _modemPort) == false)
                {
                    _modemPort = value;
                    NotifyPropertyChanged("ModemPort");
                }
            }
        }

		public virtual double? Rate
		{
			get { return _rate; }
			set
			{
				if (ValueUtility.AreValuesEqual(value, _rate) == false)
				{
					_rate = value;
                    NotifyPropertyChanged("Rate");
				}
			}
		}

		public virtual string Login
		{
			get { return _login; }
			set
			{
				if (ValueUtility.AreValuesEqual(value, _login) == false)
				{
					_login = value;
					NotifyPropertyChanged("Login");
				}
			}
		}

		public virtual string Password
		{
			get { return _password; }
			set
			{
				if (ValueUtility.AreValuesEqual(value, _password) == false)
				{
					_password = value;
					NotifyPropertyChanged("Password");
				}
			}
		}

		public string SecurityIdentifier
		{
			get { return _sid; }
			set
			{
				if (ValueUtility.AreValuesEqual(value, _sid) == false)
				{
					_sid = value;
					NotifyPropertyChanged("SecurityIdentifier");
				}
			} 
		}

		public string DomainUser
		{
			get { return _domainUser; }
			set 
			{ 
				if (ValueUtility.AreValuesEqual(value, _domainUser) == false)
				{
					_domainUser = value;
					NotifyPropertyChanged("DomainUser");
				}
			}
		}

		public AuthorizationType AuthorizationType
		{
			get { return _authorizationType; }
			set
			{
				if (ValueUtility.AreValuesEqual(value, _authorizationType) == false)
				{
					_authorizationType = value;
					NotifyPropertyChanged("AuthorizationType");
				}
			}
		}

		public virtual string Comments
		{
			get { return _comments; }
			set
			{
				if (ValueUtility.AreValuesEqual(value, _comments) == false)
				{
					_comments = value;
					NotifyPropertyChanged("Comments");
				}
			}
		}

		public virtual string EmailPage
		{
			get { return _emailPage; }
			set
			{
				if (ValueUtility.AreValuesEqual(value, _emailPage) == false)
				{
					_emailPage = value;
					NotifyPropertyChanged("EmailPage");
				}
			}
		}

		public virtual DepartmentNumberInfo DepartmentNum
		{
			get
			{
				// Null and the empty string both read as no department number; each non-empty read
				// returns a new DepartmentNumberInfo.
				if (string.IsNullOrEmpty(_departmentNum))
				{
					return null;
				}
				return new DepartmentNumberInfo(_departmentNum);
			}
			set
			{
				if (value == null)
				{
					// Clearing notifies only when a number was stored, so setting null over null
					// or an empty string raises nothing.
					if (string.IsNullOrEmpty(_departmentNum) == false)
					{
						_departmentNum = null;
						NotifyPropertyChanged("DepartmentNum");
					}
				}
				else if (ValueUtility.AreValuesEqual(value.Number, _departmentNum) == false)
				{
					_departmentNum = value.Number;
					NotifyPropertyChanged("DepartmentNum");
				}
			}
		}

		public virtual DepartmentInfo Department
		{
			get
			{
				// Same storage rule as DepartmentNum, keyed on the department Name instead of a
				// number.
				if (String.IsNullOrEmpty(_department))
				{
					return null;
				}
				return new DepartmentInfo(_department);
			}
			set
			{
				if (value == null)
				{                    
                    if (string.IsNullOrEmpty(_department) == false)
					{
						_department = null;
						NotifyPropertyChanged("Department");
					}
				}
				else if (ValueUtility.AreValuesEqual(value.Name, _department) == false)
				{
					_department = value.Name;
					NotifyPropertyChanged("Department");
				}
			}
		}

		public virtual string IniName
		{
			get { return _iniName; }
			set
			{
				if (ValueUtility.AreValuesEqual(value, _iniName) == false)
				{
					_iniName = value;
					NotifyPropertyChanged("IniName");
				}
			}
		}

		public virtual LicenseType LicenseType
		{
			get { return _licenseType; }
		}

        /// <summary>
        /// These protected getters return the raw stored fields with no conversion, and none of
        /// them has a setter.
        /// </summary>
        protected virtual string PhoneExtension
        {
            get { return _phoneExtension; }
        }

        protected virtual string EmailAddress
        {
            get { return _emailAddress; }
        }

        protected virtual string PagerAccessId
        {
            get { return _pagerAccessId; }
        }

        protected virtual string PagerNum
        {
            get { return _pagerNum; }
        }

        protected virtual string BeeperPhoneNum
        {
            get { return _beeperPhoneNum; }
        }

        protected virtual string BeeperReturnNum
        {
            get { return _beeperReturnNum; }
        }

        protected virtual string EscalateTo
        {
            get { return _escalateTo; }
        }

        protected virtual int? EscalationPeriod
        {
            get { return _escalationPeriod; }
        }

        protected virtual string Sid
        {
            get { return _sid; }
        }

        protected virtual string TextMessageEmailAddress
        {
            get { return _textMessageEmailAddress; }
        }

        protected virtual int? MaxTextMessageLength
        {
            get { return _maxTextMessageLength; }
        }
		#endregion

		#region Equals, GetHashCode, and ToString Methods
		public override bool Equals(object obj)
		{
			//comparing on Id first, Name second
			Technician tech = obj as Technician;
			if (tech == null)
			{
				return false;
			}
			else
			{
				// Names decide only when both sides are unsaved (Id 0). If exactly one side has an
				// Id, the Ids differ and the result is false, so an unsaved "Ann" never equals a
				// saved Id 5 "Ann".
				if(Id == 0 && tech.Id == 0)
				{
					return Name == tech.Name;
				}
				else
				{
					return this.Id == tech.Id;
				}
			}
		}

		public override int GetHashCode()
		{
            // Follows the same order as Equals. The hash of an unsaved instance changes when its
            // Name changes or an Id is assigned, so neither may change while the instance sits in
            // a hashed collection.
            if (Id != 0)
			{
				return Id.GetHashCode();
			}
			else if (Name != null)
			{
				return Name.GetHashCode();
			}
			else
			{
				return base.GetHashCode();
			}
		}

		public override string ToString()
		{
			return "Technician:" + Id + ":" + Name;
		}
		#endregion

        public bool TryGetEmailAddress(out string emailAddress)
        {
            bool addressFound = false;
            emailAddress = null;

            // Succeeds only for a non-empty address; on failure the out value stays null.
            if (Email != null && ValueUtility.IsNotEmptyOrNullString(Email.Address))
            {
                emailAddress = Email.Address;
                addressFound = true;
            }

            return addressFound;
        }

        public bool TryGetTextMessageAddress(out string textMessageAddress, out int maxMessageLength)
        {
            bool addressFound = false;
            textMessageAddress = null;
            // 160 is the length reported when no text message address is found; a found address
            // reports the contact's own limit.
            maxMessageLength = 160;

            if (TextMessage != null && (TextMessage.EmailAddress != null && TextMessage.EmailAddress.IsNotEmptyOrNullString()))
            {
                textMessageAddress = TextMessage.EmailAddress;
                maxMessageLength = TextMessage.MaxMessageLength;
                addressFound = true;
            }

            return addressFound;
        }
        /// <summary>
        /// Wraps the string overload's result using the technician's name as display name, or an
        /// empty string when Name is null.
        /// </summary>
        public bool TryGetEmailAddress(out ToAddress emailAddress)
        {
            bool addressFound = false;
            emailAddress = null;
            string emailAddressValue;

            if (TryGetEmailAddress(out emailAddressValue))
            {
                string displayName = GetDisplayName();
                emailAddress = new ToAddress(emailAddressValue, displayName);
                addressFound = true;
            }
            return addressFound;
        }

        public bool TryGetTextMessageAddress(out ToAddress textMessageAddress, out int maxMessageLength)
        {
            bool addressFound = false;
            textMessageAddress = null;
            maxMessageLength = 160;
            string textMessageAddressValue;

            // The inner call overwrites maxMessageLength, so on failure it still comes back as
            // 160.
            if (TryGetTextMessageAddress(out textMessageAddressValue, out maxMessageLength))
            {
                string displayName = GetDisplayName();
                textMessageAddress = new ToAddress(textMessageAddressValue, displayName);
                addressFound = true;
            }

            return addressFound;
        }

        private string GetDisplayName()
        {
            string displayName = string.Empty;
            if (Name != null)
            {
                displayName = Name;
            }

            return displayName;
        }

		#region Copying
		public Technician Clone()
		{
			return this.Clone(true);
		}

		/// <summary>
		/// Copies stored fields only. The cached contact, escalation and session wrapper objects
		/// start null on the copy and are rebuilt on first use against the copy. Because _id is
		/// copied, a saved clone equals its source.
		/// </summary>
		public Technician Clone(bool deepClone)
		{
			Technician tech = new Technician();

			tech._id = this._id;
            tech._name = this._name;
            tech._title = this._title;
            tech._iniName = this._iniName;
            tech._licenseType = this._licenseType;
            tech._login = this._login;
            tech._password = this._password;
            tech._domainUser = this._domainUser;
            tech._sid = this._sid;
            tech._authorizationType = this._authorizationType;
            tech._comments = this._comments;
            tech._modemPort = this._modemPort;            
            tech._phone = this._phone;
            tech._phoneExtension = this._phoneExtension;
            tech._fax = this._fax;
            tech._emailAddress = this._emailAddress;
            tech._pagerAccessId = this._pagerAccessId;
            tech._pagerNum = this._pagerNum;
            tech._beeperPhoneNum = this._beeperPhoneNum;
            tech._beeperReturnNum = this._beeperReturnNum;
            tech._textMessageEmailAddress = this._textMessageEmailAddress;
            tech._maxTextMessageLength = this._maxTextMessageLength;
            tech._department = this._department;
            tech._departmentNum = this._departmentNum;
            tech._escalateTo = this._escalateTo;
            tech._escalationPeriod = this._escalationPeriod;
            tech._rate = this._rate;
            tech._emailPage = this._emailPage;
            tech._policy = this._policy;

            // A shallow clone shares the same session list object with the source, so adding or
            // removing a session on one shows on the other.
            if (deepClone == false)
            {
                tech._userSessions = this._userSessions;
            }
            else
            {
                // A deep clone walks _userSessions as it currently stands, without calling
                // LoadCollection, and clones each session deeply.
                tech._userSessions = new ArrayList();
                foreach (UserSession sess in _userSessions)
                {
                    tech._userSessions.Add(sess.Clone(deepClone));
                }
            }

			return tech;
		}
		#endregion

		#region IEditableObject Members

		/// <summary>
		/// Edit calls are forwarded to the helper created in the constructor.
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

        private void NotifyPropertyChanged(string eventInformation)
        {
            if (this.PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(eventInformation));
            }
        }

		#region Instance Variables

		private EditableObjectHelper _editableObjectHelper;
        /// <summary>
        /// Lazy loader that UserSessions uses to fill _userSessions.
        /// </summary>
        LazyLoaderHelper helper;

		// System Fields
		int _id;
		
		// Employee Related Fields
		string _name;
		string _title;
		Policy _policy;
		string _iniName;
		LicenseType _licenseType;
		string _login;
		string _password;
		string _domainUser;
		string _sid;
		AuthorizationType _authorizationType;
		string _comments;		
        string _modemPort;

		// Phone Contact Member Fields
		PhoneContact _phoneContact;
		EmailContact _emailContact;
		FaxContact _faxContact;
		PagerContact _pagerContact;
		TextMessageContact _textMessageContact;
        string _phone;
        string _phoneExtension;
        string _fax;
        string _emailAddress;
        string _pagerAccessId;
        string _pagerNum;
        string _beeperPhoneNum;
        string _beeperReturnNum;
        string _textMessageEmailAddress;
        int? _maxTextMessageLength;

        // Department Information
        string _department;
        string _departmentNum;

        // Escalation Info
        EscalationInfo _escalationInfo;
        string _escalateTo;
        int? _escalationPeriod;
		
		// User Fields
		double? _rate;
		string _emailPage;

		// Relationships
		IList _userSessions = new ArrayList();		

		/// <summary>
		/// Cached wrapper over _userSessions, built on the first read of UserSessions.
		/// </summary>
		UserSessionCollection _userSessionsCollection;
		#endregion
	}
	
	/// <summary>
	/// Bindable list of technicians backed by an internal BaseTechnicianCollection; the
	/// constructors pass an optional capacity limit, or an owner object and field name, through to
	/// it.
	/// </summary>
	[Serializable]
	public class TechnicianCollection : BindingCollection<Technician>
	{
        public TechnicianCollection() { }
        public TechnicianCollection(IList l) : base(new BaseTechnicianCollection(l)) { }
        public TechnicianCollection(IList l, int maxCapacity) : base(new BaseTechnicianCollection(l, maxCapacity)) { }
        public TechnicianCollection(IList l, object source, string targetFieldName) : base(new BaseTechnicianCollection(l, source, targetFieldName)) { }

        public TechnicianCollection Clone()
        {
            return Clone(true);
        }

        public TechnicianCollection Clone(bool deepClone)
        {
            TechnicianCollection collection = new TechnicianCollection();
            // Capacity, owner and target field name are copied onto the new inner collection
            // before any technician is added.
            collection._bomCollection._maxCapacity = this._bomCollection._maxCapacity;
            collection._bomCollection._source = this._bomCollection._source;
            collection._bomCollection._targetFieldName = this._bomCollection._targetFieldName;

            foreach (Technician tech in this)
            {
                // Each technician is cloned at the same depth, so a deep collection clone also
                // deep-copies every technician's sessions.
                collection.Add(tech.Clone(deepClone));
            }
            return collection;
        }
	}

	/// <summary>
	/// Concrete BOMCollection for technicians that only forwards its constructor arguments to the
	/// base.
	/// </summary>
	[Serializable]
    internal class BaseTechnicianCollection : BOMCollection<Technician>
	{
        internal BaseTechnicianCollection() { }
        internal BaseTechnicianCollection(IList l) : base(l) { }
        internal BaseTechnicianCollection(IList l, int maxCapacity) : base(l, maxCapacity) { }
        internal BaseTechnicianCollection(IList l, object source, string targetFieldName) : base(l, source, targetFieldName) { }
	}
}
