using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;

using BrariVan.Core.DataAccess;
using BrariVan.Utility.Common;

namespace BrariVan.Core.BOM.Administration
{
	/// <summary>
	/// The UserSession class represents an instance of a User.
	/// </summary>
	[Serializable()]
	[GenerateDAO(false)]
	public class UserSession : INotifyPropertyChanged, IEditableObject, IBOMObjectWithId
	{
		private EditableObjectHelper _editableObjectHelper;
		private int _id;
		private Technician _technician;
		private User _user;
		private string _principalName;
		private string _computerName;
		private DateTime? _logonTime;
		private string _applicationName;
		private DateTime? _lastAccessDateTime;
		private string _credentialKey;
		private string _defaultSystemCulture;
		private string _currentSystemCulture;

		/// <summary>
		/// Initializes a new instance of the UserSession class.
		/// </summary>
		public UserSession()
		{
			_editableObjectHelper = new EditableObjectHelper(this);
		}

		#region Editable Object Members

		/// <summary>
		/// Occurs when a property value changes.
		/// </summary>
		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;

		#endregion  Editable Obejct Members


#pragma warning disable 1591

		#region Properties
		public virtual int Id
		{
			get {return this._id;}
		}
		public virtual Technician Technician
		{
			get {return _technician;}
		}
		public virtual User User
		{
			get {return _user;}
		}
		public virtual string PrincipalName
		{
			get {return _principalName;}
			set 
			{
				if (!ValueUtility.AreValuesEqual(value, _principalName)) 
				{
					_principalName = value;
					this.NotifyPropertyChanged("PrincipalName");
				}
			}
		}
		
		/// <summary>
		/// ComputerName, like every setter below, raises PropertyChanged only when the value
		/// actually changes, so assigning the same value again notifies no listener.
		/// </summary>
		public virtual string ComputerName
		{
			get {return _computerName;}
			set 
			{
				if (!ValueUtility.AreValuesEqual(value,_computerName)) 
				{
					_computerName = value;
					this.NotifyPropertyChanged("ComputerName");
				}
			}
		}
		public virtual DateTime? LogonTime
		{
			get
			{
				// The field holds the value in the stored form, and each read converts it to local
				// time; a null field passes through unchanged.
				if (_logonTime != null && _logonTime.HasValue)
				{
					return _logonTime.Value.ToLocalTime();
				}
				else
				{
					return _logonTime;
				}
			}
			set 
			{
				// The comparison runs against the local time that the getter returns, so a value read
				// and assigned back counts as equal and is not converted again.
				if (!ValueUtility.AreValuesEqual(value, LogonTime))
				{
					if (value == null || !value.HasValue)
					{
						_logonTime = value;
					}
					else
					{
						// A non-null value is converted to the stored form through a data access
						// instance that is created for this one call and disposed at once, so
						// every non-null assignment opens one.
						using (DataAccess.DataAccess dataAccess = DataAccessFactory.GetInstance())
						{
							_logonTime = dataAccess.ToStoredDateTime(DateUtility.ConvertNullableDateTime(value));
						}
					}
					this.NotifyPropertyChanged("LogonTime");
				}
			}
		}
		public string ApplicationName
		{
			get {return _applicationName;}
			set 
			{
				if (!ValueUtility.AreValuesEqual(value, _applicationName)) 
				{
					_applicationName = value;
					this.NotifyPropertyChanged("ApplicationName");
				}
			}
		}
		public DateTime? LastAccessDateTime
		{
			get
			{
				// Same rule as LogonTime: the field keeps the stored form and each read converts
				// it to local time.
				if (_lastAccessDateTime != null && _lastAccessDateTime.HasValue)
				{
					return _lastAccessDateTime.Value.ToLocalTime();
				}
				else
				{
					return _lastAccessDateTime;
				}
			}
			set 
			{
				if (!ValueUtility.AreValuesEqual(value, LastAccessDateTime))
				{
					if (value == null || !value.HasValue)
					{
						_lastAccessDateTime = value;
					}
					else
					{
						// Same conversion as LogonTime; a null or empty value is stored as is,
						// without creating a data access instance.
						using (DataAccess.DataAccess dataAccess = DataAccessFactory.GetInstance())
						{
							_lastAccessDateTime = dataAccess.ToStoredDateTime(DateUtility.ConvertNullableDateTime(value));
						}
					}
					this.NotifyPropertyChanged("LastAccessDateTime");
				}
			}
		}
		public string CredentialKey
		{
			get {return _credentialKey;}
			set 
			{
				if (!ValueUtility.AreValuesEqual(value, _credentialKey)) 
				{
					_credentialKey = value;
					this.NotifyPropertyChanged("CredentialKey");
				}
			}
		}
		
		public string DefaultSystemCulture
		{
			get {return _defaultSystemCulture;}
			set 
			{
				if (!ValueUtility.AreValuesEqual(value, _defaultSystemCulture)) 
				{
					_defaultSystemCulture = value;
					this.NotifyPropertyChanged("DefaultSystemCulture");
				}
			}
		}
		
		public string CurrentSystemCulture
		{
			get {return _currentSystemCulture;}
			set 
			{
				if (!ValueUtility.AreValuesEqual(value, _currentSystemCulture)) 
				{
					_currentSystemCulture = value;
					this.NotifyPropertyChanged("CurrentSystemCulture");
				}
			}
		}

		#endregion Properties

		#region Methods
		/// <summary>
		/// The parameterless overload asks for a deep clone.
		/// </summary>
		public UserSession Clone()
		{
			return Clone(true);
		}
		/// <summary>
		/// Copies the fields one by one into a new instance; the clone gets its own editable object
		/// helper and starts with no PropertyChanged subscribers. _technician and _user are the same
		/// shared references whatever deepClone is.
		/// </summary>
		public UserSession Clone(bool deepClone)
		{
			UserSession clone = new UserSession();

			clone._id = this._id;
			clone._technician = this._technician;
			clone._user = this._user;
			clone._principalName = this._principalName;
			clone._computerName = this._computerName;
			// Copying the raw fields keeps the stored form and skips the conversion the setters
			// would run.
			clone._logonTime = this._logonTime;
			clone._applicationName = this._applicationName;
			clone._lastAccessDateTime = this._lastAccessDateTime;
			clone._credentialKey = this._credentialKey;
			clone._defaultSystemCulture = this._defaultSystemCulture;
			clone._currentSystemCulture = this._currentSystemCulture;

			return clone;
		}

		// IEditableObject implementation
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

		/// <summary>
		/// Raises PropertyChanged only when at least one handler is attached.
		/// </summary>
		private void NotifyPropertyChanged(String eventInformation)
		{
			if (PropertyChanged != null)
			{
				PropertyChanged(this, new PropertyChangedEventArgs(eventInformation));	
			}
		}
		#endregion
#pragma warning restore 1591
	}

	/// <summary>
	/// Use this to access Collections of UserSession BOMs.
	/// </summary>
	[Serializable()]
	public class UserSessionCollection : BindingCollection<UserSession>
	{
		/// <summary>
		/// Initializes a new instance of the UserSessionCollection class.
		/// </summary>
		public UserSessionCollection() : base() {}

		#region Constructors
		/// <summary>
		/// Initializes a new instance of the UserSessionCollection class.
		/// </summary>
		/// <param name="l">The list of user sessions.</param>
		public UserSessionCollection(IList l) : base(new BaseUserSessionCollection(l)) {}

		/// <summary>
		/// Initializes a new instance of the UserSessionCollection class.
		/// </summary>
		/// <param name="l">The list of user sessions.</param>
		/// <param name="maxCapacity">The maximum capacity of the collection.</param>
		public UserSessionCollection(IList l, int maxCapacity) : base(new BaseUserSessionCollection(l, maxCapacity)) {}

		/// <summary>
		/// Initializes a new instance of the UserSessionCollection class.
		/// </summary>
		/// <param name="l">The list of user sessions.</param>
		/// <param name="source">The owning object.</param>
		/// <param name="targetFieldName">The name of the owning field.</param>
		public UserSessionCollection(IList l, object source, string targetFieldName) : base(new BaseUserSessionCollection(l, source, targetFieldName)) {}
		#endregion

		#region Methods
		/// <summary>
		/// Creates a deep copy of the collection.
		/// </summary>
		public UserSessionCollection Clone()
		{
			return Clone(true);
		}

		/// <summary>
		/// Creates a copy of the collection.
		/// </summary>
		public UserSessionCollection Clone(bool deepClone)
		{
			// The capacity, owner and owning field name are copied to the new inner collection
			// before any item is added, so the adds below run with the same capacity rule as the
			// original.
			UserSessionCollection clone = new UserSessionCollection();

			clone._bomCollection._maxCapacity = this._bomCollection._maxCapacity;
			clone._bomCollection._source = this._bomCollection._source;
			clone._bomCollection._targetFieldName = this._bomCollection._targetFieldName;

			foreach (UserSession userSession in this)
			{
				// Each item is cloned with the same depth flag as the collection.
				clone.Add(userSession.Clone(deepClone));
			}

			return clone;
		}
		#endregion
	}

	#region BaseUserSessionCollection
	[Serializable()]
	internal class BaseUserSessionCollection : BOMCollection<UserSession>
	{
		internal BaseUserSessionCollection() : base () {}
		internal BaseUserSessionCollection(IList l) : base (l) {}
		internal BaseUserSessionCollection(IList l, int maxCapacity) : base(l, maxCapacity) {}
		internal BaseUserSessionCollection(IList l, object source, string targetFieldName) : base(l, source, targetFieldName) {}
	}
	#endregion
}
