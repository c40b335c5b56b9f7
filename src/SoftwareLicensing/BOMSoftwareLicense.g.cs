using System;
using System.ComponentModel;
using System.Data.SqlTypes;
using BrariVan.Utility.Common;
using BrariVan.Core.DataAccess;
using BrariVan.Core.BOM.Administration;
using BrariVan.Framework.ErrorHandling;

namespace BrariVan.Core.BOM.SoftwareLicensing
{
    #region [ SoftwareLicenseSourceType ]
    /// <remarks/>
	[Serializable()]
    [GenerateDAO(true)]
	public class SoftwareLicenseSourceType: IEditableObject, INotifyPropertyChanged, IBOMObjectWithId
	{
		#region [ Fields ]
		private EditableObjectHelper _editableObjectHelper;
		private int _id;
		private String _name;
		private bool _isDeleted;
		private DateTime _createdDate;
        private DateTime _lastModifiedDate;
		private string _lastModifiedBy;
		#endregion [ Fields ]

		#region [ Constructors ]
		public SoftwareLicenseSourceType() : base()
		{
			_createdDate = DateTime.Now;
			_editableObjectHelper = new EditableObjectHelper(this);
		}
		#endregion [ Constructors ] 

		#region [ Public, Protected & Private Properties ]
		public virtual int Id
		{
			get { return _id; }
		}

		public String Name
		{
			get { return _name; }
			set
				{
				if (!ValueUtility.AreValuesEqual(value,_name))
					{
					_name = value;
					NotifyPropertyChanged("Name");
					}
				}
		}

		public bool IsActive
		{
			get { return !_isDeleted; }
			set
				{
				if (!ValueUtility.AreValuesEqual(!value,_isDeleted))
					{
					_isDeleted = !value;
					NotifyPropertyChanged("IsActive");
					}
				}
		}

		public DateTime CreatedDate
		{
			get { return _createdDate.ToLocalTime(); }
			set
				{
				if (!ValueUtility.AreValuesEqual(value,_createdDate))
					{
					using (DataAccess.DataAccess da = DataAccess.DataAccessFactory.GetInstance())
						{
						_createdDate = da.ToStoredDateTime(value);
						}
					NotifyPropertyChanged("CreatedDate");
					}
				}
		}

		public DateTime LastModifiedDate
		{
			get { return _lastModifiedDate.ToLocalTime(); }
			set
				{
				if (!ValueUtility.AreValuesEqual(value,_lastModifiedDate))
					{
					using (DataAccess.DataAccess da = DataAccess.DataAccessFactory.GetInstance())
						{
						_lastModifiedDate = da.ToStoredDateTime(value);
						}
					NotifyPropertyChanged("LastModifiedDate");
					}
				}
		}

		public virtual TechnicianInfo LastModifiedBy
		{
			get {
				if (String.IsNullOrEmpty(_lastModifiedBy)) {
					return null;
				} else {
					return new TechnicianInfo(_lastModifiedBy);
				}
			}
			set {
				if (value == null) {
					if (!String.IsNullOrEmpty(_lastModifiedBy)) {
						_lastModifiedBy = null;
						NotifyPropertyChanged("LastModifiedBy");
					}
				} else if (!ValueUtility.AreValuesEqual(value.Name, _lastModifiedBy)) {
					_lastModifiedBy = value.Name;
					NotifyPropertyChanged("LastModifiedBy");
				}
			}
		}

		
		protected virtual bool IsDeleted
		{
			get { return _isDeleted; }
		}
		#endregion [ Public, Protected & Private Properties ]

		#region [ Public, Protected & Private Methods ] 
		public override string ToString()
		{
			return "SoftwareLicenseSourceType:" + this.Id;
		}

		public override bool Equals(object obj) {
			return obj != null && obj is SoftwareLicenseSourceType && Id == ((SoftwareLicenseSourceType)obj).Id;
		}

		public override int GetHashCode() {
			return Id.GetHashCode();
		}

		#region [ IEditableObject Members ] 
		/// <exclude/>
		public void BeginEdit()
		{
			_editableObjectHelper.BeginEdit();
		}

		/// <exclude/>
		public void CancelEdit()
		{
			_editableObjectHelper.CancelEdit();
		}

		/// <exclude/>
		public void EndEdit()
		{
			_editableObjectHelper.EndEdit();
		}
		#endregion [ IEditableObject Members ] 

		#region [ INotifyPropertyChanged Members ] 
		/// <summary>
		/// Occurs when a property on the object is changed.
		/// </summary>
		/// <remarks>This event must be raised any time a public gettable property is changed.</remarks>
		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;


		private void NotifyPropertyChanged(String eventInformation)
		{
			if (PropertyChanged != null)
				{
				PropertyChanged(this, new PropertyChangedEventArgs(eventInformation));
				}
		}
		#endregion [ INotifyPropertyChanged Members ] 
		#endregion [ Public, Protected & Private Methods ]
	}
	#endregion [ SoftwareLicenseSourceType ]

	#region [ SoftwareLicenseSourceTypeInfo ]
	/// <remarks/>
	[Serializable()]
	public class SoftwareLicenseSourceTypeInfo: IEditableObject, IBOMInfoObjectWithId, IComboBoxObject, IClonableBOMObject
	{
		#region [ Fields ]
		private EditableObjectHelper _editableObjectHelper;
		private int _id;
		private String _name;
		private bool _isDeleted;
		#endregion [ Fields ]

		#region [ Constructors ]
		public SoftwareLicenseSourceTypeInfo() : base()
		{
			_editableObjectHelper = new EditableObjectHelper(this);
		}
		#endregion [ Constructors ] 

		#region [ Public, Protected & Private Properties ]
		public virtual int Id
		{
			get { return _id; }
		}

		public String Name
		{
			get { return _name; }
			set
				{
				if (!ValueUtility.AreValuesEqual(value,_name))
					{
					_name = value;
					NotifyPropertyChanged("Name");
					}
				}
		}

		public bool IsActive
		{
			get { return !_isDeleted; }
			set
				{
				if (!ValueUtility.AreValuesEqual(!value,_isDeleted))
					{
					_isDeleted = !value;
					NotifyPropertyChanged("IsActive");
					}
				}
		}

		protected virtual bool IsDeleted
		{
			get { return _isDeleted; }
		}
		#endregion [ Public, Protected & Private Properties ]

		#region [ Public, Protected & Private Methods ]
		#region [ IEquatable implementation ]
		public override bool Equals(object obj)
		{
			if (obj != null && obj is SoftwareLicenseSourceTypeInfo)
				{
				if (Id == 0 || ((SoftwareLicenseSourceTypeInfo)obj).Id == 0) //to be used when creating new instances
					{
					return Name == ((SoftwareLicenseSourceTypeInfo)obj).Name;
					}
				else
					{
					return Id == ((SoftwareLicenseSourceTypeInfo)obj).Id;
					}
				}
			else
				{
				return false;
				}
		}

		public override int GetHashCode()
		{
			return 0;
		}
		#endregion [ IEquatable implementation ]

		public override string ToString()
		{
			return "SoftwareLicenseSourceTypeInfo:" + this.Id;
		}

		#region [ IEditableObject Members ] 
		/// <exclude/>
		public void BeginEdit()
		{
			_editableObjectHelper.BeginEdit();
		}

		/// <exclude/>
		public void CancelEdit()
		{
			_editableObjectHelper.CancelEdit();
		}

		/// <exclude/>
		public void EndEdit()
		{
			_editableObjectHelper.EndEdit();
		}
		#endregion [ IEditableObject Members ] 

		#region [ INotifyPropertyChanged Members ] 
		/// <summary>
		/// Occurs when a property on the object is changed.
		/// </summary>
		/// <remarks>This event must be raised any time a public gettable property is changed.</remarks>
		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;

		private void NotifyPropertyChanged(String eventInformation)
		{
			if (PropertyChanged != null)
				{
				PropertyChanged(this, new PropertyChangedEventArgs(eventInformation));
				}
		}
		#endregion [ INotifyPropertyChanged Members ] 

		#region [ IClonableBOMObject Members ]
		/// <exclude/>
		public Object Clone()
		{
		    return this.Clone(true);
		}

		/// <exclude/>
		public Object Clone(bool deepClone)
		{
		    return this.Clone(deepClone, false);
		}

		/// <exclude/>
		public Object Clone(bool deepClone, bool clearId)
		{
		    var otherObject = new SoftwareLicenseSourceTypeInfo();

		    if (!clearId)
				{
				otherObject._id = _id;
				}
		    otherObject._name = _name;

			otherObject._isDeleted = _isDeleted;
 
            return otherObject;
		}
		#endregion [ IClonableBOMObject Members ]

		#endregion [ Public, Protected & Private Methods ]
	}
	#endregion [ SoftwareLicenseSourceTypeInfo ]

	#region [ SoftwareLicenseStatus ]
	/// <remarks/>
	[Serializable()]
    [GenerateDAO(true)]
	public class SoftwareLicenseStatus: IEditableObject, INotifyPropertyChanged, IBOMObjectWithId
	{
		#region [ Fields ]
		private EditableObjectHelper _editableObjectHelper;
		private int _id;
		private String _description;
		private bool _isDeleted;
		#endregion [ Fields ]

		#region [ Constructors ]
		public SoftwareLicenseStatus() : base()
		{
			_editableObjectHelper = new EditableObjectHelper(this);
		}
		#endregion [ Constructors ] 

		#region [ Public, Protected & Private Properties ]
		public virtual int Id
		{
			get { return _id; }
		}

		public String Description
		{
			get { return _description; }
			set
				{
				if (!ValueUtility.AreValuesEqual(value,_description))
					{
					_description = value;
					NotifyPropertyChanged("Description");
					}
				}
		}

		public bool IsActive
		{
			get { return !_isDeleted; }
			set
				{
				if (!ValueUtility.AreValuesEqual(!value,_isDeleted))
					{
					_isDeleted = !value;
					NotifyPropertyChanged("IsActive");
					}
				}
		}

		protected virtual bool IsDeleted
		{
			get { return _isDeleted; }
		}
		#endregion [ Public, Protected & Private Properties ]

		#region [ Public, Protected & Private Methods ] 
		public override string ToString()
		{
			return "SoftwareLicenseStatus:" + this.Id;
		}

		#region [ IEditableObject Members ] 
		/// <exclude/>
		public void BeginEdit()
		{
			_editableObjectHelper.BeginEdit();
		}

		/// <exclude/>
		public void CancelEdit()
		{
			_editableObjectHelper.CancelEdit();
		}

		/// <exclude/>
		public void EndEdit()
		{
			_editableObjectHelper.EndEdit();
		}
		#endregion [ IEditableObject Members ] 

		#region [ INotifyPropertyChanged Members ] 
		/// <summary>
		/// Occurs when a property on the object is changed.
		/// </summary>
		/// <remarks>This event must be raised any time a public gettable property is changed.</remarks>
		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;


		private void NotifyPropertyChanged(String eventInformation)
		{
			if (PropertyChanged != null)
				{
				PropertyChanged(this, new PropertyChangedEventArgs(eventInformation));
				}
		}
		#endregion [ INotifyPropertyChanged Members ] 
		#endregion [ Public, Protected & Private Methods ]
	}
	#endregion [ SoftwareLicenseStatus ]

	#region [ SoftwareLicenseStatusInfo ]
	/// <remarks/>
	[Serializable()]
	public class SoftwareLicenseStatusInfo: IEditableObject, IBOMInfoObjectWithId, IComboBoxObject
	{
		#region [ Fields ]
		private EditableObjectHelper _editableObjectHelper;
		private int _id;
		private String _description;
		private bool _isDeleted;
		#endregion [ Fields ]

		#region [ Constructors ]
		public SoftwareLicenseStatusInfo() : base()
		{
			_editableObjectHelper = new EditableObjectHelper(this);
		}
		#endregion [ Constructors ] 

		#region [ Public, Protected & Private Properties ]
		public virtual int Id
		{
			get { return _id; }
		}

		public String Description
		{
			get { return _description; }
			set
				{
				if (!ValueUtility.AreValuesEqual(value,_description))
					{
					_description = value;
					NotifyPropertyChanged("Description");
					}
				}
		}

		public bool IsActive
		{
			get { return !_isDeleted; }
			set
				{
				if (!ValueUtility.AreValuesEqual(!value,_isDeleted))
					{
					_isDeleted = !value;
					NotifyPropertyChanged("IsActive");
					}
				}
		}

		protected virtual bool IsDeleted
		{
			get { return _isDeleted; }
		}
		#endregion [ Public, Protected & Private Properties ]

		#region [ Public, Protected & Private Methods ] 
		public override string ToString()
		{
			return "SoftwareLicenseStatusInfo:" + this.Id;
		}

		#region [ IEditableObject Members ] 
		/// <exclude/>
		public void BeginEdit()
		{
			_editableObjectHelper.BeginEdit();
		}

		/// <exclude/>
		public void CancelEdit()
		{
			_editableObjectHelper.CancelEdit();
		}

		/// <exclude/>
		public void EndEdit()
		{
			_editableObjectHelper.EndEdit();
		}
		#endregion [ IEditableObject Members ] 

		#region [ INotifyPropertyChanged Members ] 
		/// <summary>
		/// Occurs when a property on the object is changed.
		/// </summary>
		/// <remarks>This event must be raised any time a public gettable property is changed.</remarks>
		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;

		private void NotifyPropertyChanged(String eventInformation)
		{
			if (PropertyChanged != null)
				{
				PropertyChanged(this, new PropertyChangedEventArgs(eventInformation));
				}
		}
		#endregion [ INotifyPropertyChanged Members ] 

		#endregion [ Public, Protected & Private Methods ]
	}
	#endregion [ SoftwareLicenseStatusInfo ]

	#region [ SoftwareLicenseType ]
	/// <remarks/>
	[Serializable()]
    [GenerateDAO(true)]
	public class SoftwareLicenseType: IEditableObject, INotifyPropertyChanged, IBOMObjectWithId
	{
		#region [ Fields ]
		private EditableObjectHelper _editableObjectHelper;
		private int _id;
		private String _name;
		private bool _isBoundToAsset;
		private bool _isDeleted;
		private DateTime _createdDate;
        private DateTime _lastModifiedDate;
		private string _lastModifiedBy;
		#endregion [ Fields ]

		#region [ Constructors ]
		public SoftwareLicenseType() : base()
		{
			_createdDate = DateTime.Now;
			_editableObjectHelper = new EditableObjectHelper(this);
		}
		#endregion [ Constructors ] 

		#region [ Public, Protected & Private Properties ]
		public virtual int Id
		{
			get { return _id; }
		}

		public String Name
		{
			get { return _name; }
			set
				{
				if (!ValueUtility.AreValuesEqual(value,_name))
					{
					_name = value;
					NotifyPropertyChanged("Name");
					}
				}
		}

		public bool IsActive
		{
			get { return !_isDeleted; }
			set
				{
				if (!ValueUtility.AreValuesEqual(!value,_isDeleted))
					{
					_isDeleted = !value;
					NotifyPropertyChanged("IsActive");
					}
				}
		}

		public DateTime CreatedDate
		{
			get { return _createdDate.ToLocalTime(); }
			set
				{
				if (!ValueUtility.AreValuesEqual(value,_createdDate))
					{
					using (DataAccess.DataAccess da = DataAccess.DataAccessFactory.GetInstance())
						{
						_createdDate = da.ToStoredDateTime(value);
						}
					NotifyPropertyChanged("CreatedDate");
					}
				}
		}

		public DateTime LastModifiedDate
		{
			get { return _lastModifiedDate.ToLocalTime(); }
			set
				{
				if (!ValueUtility.AreValuesEqual(value,_lastModifiedDate))
					{
					using (DataAccess.DataAccess da = DataAccess.DataAccessFactory.GetInstance())
						{
						_lastModifiedDate = da.ToStoredDateTime(value);
						}
					NotifyPropertyChanged("LastModifiedDate");
					}
				}
		}

		public virtual TechnicianInfo LastModifiedBy
		{
			get {
				if (String.IsNullOrEmpty(_lastModifiedBy)) {
					return null;
				} else {
					return new TechnicianInfo(_lastModifiedBy);
				}
			}
			set {
				if (value == null) {
					if (!String.IsNullOrEmpty(_lastModifiedBy)) {
						_lastModifiedBy = null;
						NotifyPropertyChanged("LastModifiedBy");
					}
				} else if (!ValueUtility.AreValuesEqual(value.Name, _lastModifiedBy)) {
					_lastModifiedBy = value.Name;
					NotifyPropertyChanged("LastModifiedBy");
				}
			}
		}

		
		protected virtual bool IsDeleted
		{
			get { return _isDeleted; }
		}
		protected virtual bool IsBoundToAsset
		{
			get { return _isBoundToAsset; }
		}
		#endregion [ Public, Protected & Private Properties ]

		#region [ Public, Protected & Private Methods ] 
		public override string ToString()
		{
			return "SoftwareLicenseType:" + this.Id;
		}

		#region [ IEditableObject Members ] 
		/// <exclude/>
		public void BeginEdit()
		{
			_editableObjectHelper.BeginEdit();
		}

		/// <exclude/>
		public void CancelEdit()
		{
			_editableObjectHelper.CancelEdit();
		}

		/// <exclude/>
		public void EndEdit()
		{
			_editableObjectHelper.EndEdit();
		}
		#endregion [ IEditableObject Members ] 

		#region [ INotifyPropertyChanged Members ] 
		/// <summary>
		/// Occurs when a property on the object is changed.
		/// </summary>
		/// <remarks>This event must be raised any time a public gettable property is changed.</remarks>
		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;


		private void NotifyPropertyChanged(String eventInformation)
		{
			if (PropertyChanged != null)
				{
				PropertyChanged(this, new PropertyChangedEventArgs(eventInformation));
				}
		}
		#endregion [ INotifyPropertyChanged Members ] 
		#endregion [ Public, Protected & Private Methods ]
	}
	#endregion [ SoftwareLicenseType ]

	#region [ SoftwareLicenseTypeInfo ]
	/// <remarks/>
	[Serializable()]
	public class SoftwareLicenseTypeInfo: IEditableObject, IBOMInfoObjectWithId, IComboBoxObject, IClonableBOMObject
	{
		#region [ Fields ]
		private EditableObjectHelper _editableObjectHelper;
		private int _id;
		private String _name;
		private bool _isDeleted;
		#endregion [ Fields ]

		#region [ Constructors ]
		public SoftwareLicenseTypeInfo() : base()
		{
			_editableObjectHelper = new EditableObjectHelper(this);
		}
		#endregion [ Constructors ] 

		#region [ Public, Protected & Private Properties ]
		public virtual int Id
		{
			get { return _id; }
		}

		public String Name
		{
			get { return _name; }
			set
				{
				if (!ValueUtility.AreValuesEqual(value,_name))
					{
					_name = value;
					NotifyPropertyChanged("Name");
					}
				}
		}

		public bool IsActive
		{
			get { return !_isDeleted; }
			set
				{
				if (!ValueUtility.AreValuesEqual(!value,_isDeleted))
					{
					_isDeleted = !value;
					NotifyPropertyChanged("IsActive");
					}
				}
		}

		protected virtual bool IsDeleted
		{
			get { return _isDeleted; }
		}
		#endregion [ Public, Protected & Private Properties ]

		#region [ Public, Protected & Private Methods ]
		#region [ IEquatable implementation ]
		public override bool Equals(object obj)
		{
			if (obj != null && obj is SoftwareLicenseTypeInfo)
				{
				if (Id == 0 || ((SoftwareLicenseTypeInfo)obj).Id == 0) //to be used when creating new instances
					{
					return Name == ((SoftwareLicenseTypeInfo)obj).Name;
					}
				else
					{
					return Id == ((SoftwareLicenseTypeInfo)obj).Id;
					}
				}
			else
				{
				return false;
				}
		}

		public override int GetHashCode()
		{
			return 0;
		}
		#endregion [ IEquatable implementation ]

		public override string ToString()
		{
			return "SoftwareLicenseTypeInfo:" + this.Id;
		}

		#region [ IEditableObject Members ] 
		/// <exclude/>
		public void BeginEdit()
		{
			_editableObjectHelper.BeginEdit();
		}

		/// <exclude/>
		public void CancelEdit()
		{
			_editableObjectHelper.CancelEdit();
		}

		/// <exclude/>
		public void EndEdit()
		{
			_editableObjectHelper.EndEdit();
		}
		#endregion [ IEditableObject Members ] 

		#region [ INotifyPropertyChanged Members ] 
		/// <summary>
		/// Occurs when a property on the object is changed.
		/// </summary>
		/// <remarks>This event must be raised any time a public gettable property is changed.</remarks>
		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;

		private void NotifyPropertyChanged(String eventInformation)
		{
			if (PropertyChanged != null)
				{
				PropertyChanged(this, new PropertyChangedEventArgs(eventInformation));
				}
		}
		#endregion [ INotifyPropertyChanged Members ] 

		#region [ IClonableBOMObject Members ]
		/// <exclude/>
		public Object Clone()
		{
		    return this.Clone(true);
		}

		/// <exclude/>
		public Object Clone(bool deepClone)
		{
		    return this.Clone(deepClone, false);
		}

		/// <exclude/>
		public Object Clone(bool deepClone, bool clearId)
		{
		    var otherObject = new SoftwareLicenseTypeInfo();

		    if (!clearId)
				{
				otherObject._id = _id;
				}
		    otherObject._name = _name;

			otherObject._isDeleted = _isDeleted;
 
            return otherObject;
		}
		#endregion [ IClonableBOMObject Members ]

		#endregion [ Public, Protected & Private Methods ]
	}
	#endregion [ SoftwareLicenseTypeInfo ]
}
