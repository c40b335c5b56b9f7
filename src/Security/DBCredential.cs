using System;
using System.ComponentModel ;
using BrariVan.Utility.Common ;
using BrariVan.Core.DataAccess ;
using DevExpress.Xpo ;

namespace BrariVan.Core.BOM.Security
{
	/// <summary>
	/// BOM class DBCredential.
	/// </summary>
	[Serializable]
	public class DBCredential: IEditableObject, INotifyPropertyChanged, IBOMObjectWithId
	{
		#region construction and finalization

        /// <summary>
        /// No field is set here, so CreatedTime, Key and PrincipalName keep their type defaults
        /// until they are assigned.
        /// </summary>
        public DBCredential()
        {
            _editableObjectHelper = new EditableObjectHelper(this);
        }

		#endregion
		//----------------------------------------------------
		#region member variables

		EditableObjectHelper _editableObjectHelper ;
		
		//--- Columns
		int _id ;
		string _key ;
		DateTime _createdTime ;
		bool _isPermanent ;
		string _principalName ;

		#region --- Global permits

		/// <summary>
		/// All twelve global permits start as true, so a new credential allows add, delete, view
		/// and modify for departments, staff and locations until they are cleared.
		/// </summary>
		bool _globalDepartmentPermitAdd = true ;
		bool _globalDepartmentPermitDelete = true ;
		bool _globalDepartmentPermitView = true ;
		bool _globalDepartmentPermitModify = true ;
		
		bool _globalStaffPermitAdd = true ;
		bool _globalStaffPermitDelete = true ;
		bool _globalStaffPermitView = true ;
		bool _globalStaffPermitModify = true ;
		
		bool _globalLocationPermitAdd = true ;
		bool _globalLocationPermitDelete = true ;
		bool _globalLocationPermitView = true ;
		bool _globalLocationPermitModify = true ;
		
		#endregion
		//--- automatic object loading
		System.Collections.IList _dbCredentialDepartments = new System.Collections.ArrayList() ;
		DBCredentialDepartmentCollection _dbCredentialDepartmentsCollection ;
		System.Collections.IList _dbCredentialLocations = new System.Collections.ArrayList() ;
		DBCredentialLocationCollection _dbCredentialLocationsCollection ;
		System.Collections.IList _dbCredentialStaffs = new System.Collections.ArrayList() ;
		DBCredentialStaffCollection _dbCredentialStaffsCollection ;

		#endregion
		//----------------------------------------------------
		#region Public Properties

		/// <summary>
		/// Gets the Id of this DBCredential object.
		/// </summary>
		public virtual int Id
		{
			get { return _id; }
		}
		/// <summary>
		/// Gets and sets the Key of this DBCredential object.
		/// </summary>
		public virtual string Key
		{
			get { return _key; }
			set
			{
				if (!ValueUtility.AreValuesEqual(value, _key))
				{
					_key = value;
					NotifyPropertyChanged("Key");
				}
			}
		}
		/// <summary>
		/// Gets and sets the CreatedTime of this DBCredential object.
		/// </summary>
		public virtual DateTime CreatedTime
		{
			// The stored value is turned into local time on every read, so the getter can return
			// something other than what was passed to the setter.
			get { return _createdTime.ToLocalTime() ; }
			set
			{
				// The new local value is compared with the stored value read back in local time, so
				// setting the same time again does not count as a change or raise the event.
				if (!ValueUtility.AreValuesEqual(value, CreatedTime))
				{
                    // A data access instance is created and disposed on each change just to
                    // convert the time into its stored form.
                    using (DataAccess.DataAccess da = DataAccessFactory.GetInstance())
                    {
                        _createdTime = da.ToStoredDateTime(value);
                    }
					NotifyPropertyChanged("CreatedTime");
				}
			}
		}
		/// <summary>
		/// Gets and sets the IsPermanent of this DBCredential object.
		/// </summary>
		public virtual bool IsPermanent
		{
			get { return _isPermanent; }
			set
			{
				if (!ValueUtility.AreValuesEqual(value, _isPermanent))
				{
					_isPermanent = value;
					NotifyPropertyChanged("IsPermanent");
				}
			}
		}
		/// <summary>
		/// Gets and sets the PrincipalName of this DBCredential object.
		/// </summary>
		public virtual string PrincipalName
		{
			get { return _principalName; }
			set
			{
				if (!ValueUtility.AreValuesEqual(value, _principalName))
				{
					_principalName = value;
					NotifyPropertyChanged("PrincipalName");
				}
			}
		}

		/// <summary>
		/// Gets the DbCredentialDepartments collection of DBCredentialDepartment objects belonging to this DBCredential object.
		/// </summary>
		public virtual DBCredentialDepartmentCollection DbCredentialDepartments
		{
			get
			{
				
                // Unlike Rule.Actions, no lazy load runs here, so the wrapper shows only what is
                // already in _dbCredentialDepartments.
                if (_dbCredentialDepartmentsCollection == null)
				{
					// "_dBCredential" must match the field name in DBCredentialDepartment, or
					// added items get no link back to this credential.
					_dbCredentialDepartmentsCollection = new DBCredentialDepartmentCollection(_dbCredentialDepartments, this, "_dBCredential" );
				}
				return _dbCredentialDepartmentsCollection;
			}
		}
		/// <summary>
		/// Gets the DbCredentialLocations collection of DBCredentialLocation objects belonging to this DBCredential object.
		/// </summary>
		public virtual DBCredentialLocationCollection DbCredentialLocations
		{
			get
			{
				
                if (_dbCredentialLocationsCollection == null)
				{
					// The field name must match DBCredentialLocation._dBCredential.
					_dbCredentialLocationsCollection = new DBCredentialLocationCollection(_dbCredentialLocations, this, "_dBCredential" );
				}
				return _dbCredentialLocationsCollection;
			}
		}
		/// <summary>
		/// Gets the DbCredentialStaffs collection of DBCredentialStaff objects belonging to this DBCredential object.
		/// </summary>
		public virtual DBCredentialStaffCollection DbCredentialStaffs
		{
			get
			{
				
                if (_dbCredentialStaffsCollection == null)
				{
					// The wrapper is built once on first read and then reused, so it stays tied to
					// whatever list object was in place at that moment.
					_dbCredentialStaffsCollection = new DBCredentialStaffCollection(_dbCredentialStaffs, this, "_dBCredential" );
				}
				return _dbCredentialStaffsCollection;
			}
		}
		#region --- Department Global Permits
		/// <summary>
		/// Gets and sets the Department Global PermitAdd of this DBCredential object.
		/// </summary>
		public bool GlobalDepartmentPermitAdd
		{
			get { return _globalDepartmentPermitAdd; }
			set
			{
				if (!ValueUtility.AreValuesEqual(value, _globalDepartmentPermitAdd))
				{
					_globalDepartmentPermitAdd = value;
					NotifyPropertyChanged("GlobalDepartmentPermitAdd");
				}
			}
		}
		/// <summary>
		/// Gets and sets the Department Global PermitDelete of this DBCredential object.
		/// </summary>
		public bool GlobalDepartmentPermitDelete
		{
			get { return _globalDepartmentPermitDelete; }
			set
			{
				if (!ValueUtility.AreValuesEqual(value, _globalDepartmentPermitDelete))
				{
					_globalDepartmentPermitDelete = value;
					NotifyPropertyChanged("GlobalDepartmentPermitDelete");
				}
			}
		}
		/// <summary>
		/// Gets and sets the Department Global PermitView of this DBCredential object.
		/// </summary>
		public bool GlobalDepartmentPermitView
		{
			get { return _globalDepartmentPermitView; }
			set
			{
				if (!ValueUtility.AreValuesEqual(value, _globalDepartmentPermitView))
				{
					_globalDepartmentPermitView = value;
					NotifyPropertyChanged("GlobalDepartmentPermitView");
				}
			}
		}
		/// <summary>
		/// Gets and sets the Department Global PermitModify of this DBCredential object.
		/// </summary>
		public bool GlobalDepartmentPermitModify
		{
			get { return _globalDepartmentPermitModify; }
			set
			{
				if (!ValueUtility.AreValuesEqual(value, _globalDepartmentPermitModify))
				{
					_globalDepartmentPermitModify = value;
					NotifyPropertyChanged("GlobalDepartmentPermitModify");
				}
			}
		}
		#endregion
		#region --- Staff Global Permits
		/// <summary>
		/// Gets and sets the Staff Global PermitAdd of this DBCredential object.
		/// </summary>
		public bool GlobalStaffPermitAdd
		{
			get { return _globalStaffPermitAdd; }
			set
			{
				if (!ValueUtility.AreValuesEqual(value, _globalStaffPermitAdd))
				{
					_globalStaffPermitAdd = value;
					NotifyPropertyChanged("GlobalStaffPermitAdd");
				}
			}
		}
		/// <summary>
		/// Gets and sets the Staff Global PermitDelete of this DBCredential object.
		/// </summary>
		public bool GlobalStaffPermitDelete
		{
			get { return _globalStaffPermitDelete; }
			set
			{
				if (!ValueUtility.AreValuesEqual(value, _globalStaffPermitDelete))
				{
					_globalStaffPermitDelete = value;
					NotifyPropertyChanged("GlobalStaffPermitDelete");
				}
			}
		}
		/// <summary>
		/// Gets and sets the Staff Global PermitView of this DBCredential object.
		/// </summary>
		public bool GlobalStaffPermitView
		{
			get { return _globalStaffPermitView; }
			set
			{
				if (!ValueUtility.AreValuesEqual(value, _globalStaffPermitView))
				{
					_globalStaffPermitView = value;
					NotifyPropertyChanged("GlobalStaffPermitView");
				}
			}
		}
		/// <summary>
		/// Gets and sets the Staff Global PermitModify of this DBCredential object.
		/// </summary>
		public bool GlobalStaffPermitModify
		{
			get { return _globalStaffPermitModify; }
			set
			{
				if (!ValueUtility.AreValuesEqual(value, _globalStaffPermitModify))
				{
					_globalStaffPermitModify = value;
					NotifyPropertyChanged("GlobalStaffPermitModify");
				}
			}
		}
		#endregion
		#region --- Location Global Permits
		/// <summary>
		/// Gets and sets the Location Global PermitAdd of this DBCredential object.
		/// </summary>
		public bool GlobalLocationPermitAdd
		{
			get { return _globalLocationPermitAdd; }
			set
			{
				if (!ValueUtility.AreValuesEqual(value, _globalLocationPermitAdd))
				{
					_globalLocationPermitAdd = value;
					NotifyPropertyChanged("GlobalLocationPermitAdd");
				}
			}
		}
		/// <summary>
		/// Gets and sets the Location Global PermitDelete of this DBCredential object.
		/// </summary>
		public bool GlobalLocationPermitDelete
		{
			get { return _globalLocationPermitDelete; }
			set
			{
				if (!ValueUtility.AreValuesEqual(value, _globalLocationPermitDelete))
				{
					_globalLocationPermitDelete = value;
					NotifyPropertyChanged("GlobalLocationPermitDelete");
				}
			}
		}
		/// <summary>
		/// Gets and sets the Location Global PermitView of this DBCredential object.
		/// </summary>
		public bool GlobalLocationPermitView
		{
			get { return _globalLocationPermitView; }
			set
			{
				if (!ValueUtility.AreValuesEqual(value, _globalLocationPermitView))
				{
					_globalLocationPermitView = value;
					NotifyPropertyChanged("GlobalLocationPermitView");
				}
			}
		}
		/// <summary>
		/// Gets and sets the Location Global PermitModify of this DBCredential object.
		/// </summary>
		public bool GlobalLocationPermitModify
		{
			get { return _globalLocationPermitModify; }
			set
			{
				if (!ValueUtility.AreValuesEqual(value, _globalLocationPermitModify))
				{
					_globalLocationPermitModify = value;
					NotifyPropertyChanged("GlobalLocationPermitModify");
				}
			}
		}
		#endregion

		#endregion
		//----------------------------------------------------
		#region Methods

		#endregion
		//----------------------------------------------------
		#region IEditableObject Members

		/// <summary>
		/// Begins the edit.
		/// </summary>
		public void BeginEdit()
		{
			_editableObjectHelper.BeginEdit() ;
		}
		/// <summary>
		/// Cancels the edit.
		/// </summary>
		public void CancelEdit()
		{
			_editableObjectHelper.CancelEdit() ;
		}
		/// <summary>
		/// Ends the edit.
		/// </summary>
		public void EndEdit()
		{
			_editableObjectHelper.EndEdit() ;
		}

		#endregion
		//----------------------------------------------------
		#region Events

		[field: NonSerializedAttribute()]
		public event PropertyChangedEventHandler PropertyChanged;

		private void NotifyPropertyChanged(string eventInformation)
		{
			if ( this.PropertyChanged != null )
				PropertyChanged(this, new PropertyChangedEventArgs(eventInformation));
		}

		#endregion

	}
}
