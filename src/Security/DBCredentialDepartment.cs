using System;
using System.ComponentModel ;
using BrariVan.Utility.Common ;
using BrariVan.Core.DataAccess ;
using DevExpress.Xpo ;

namespace BrariVan.Core.BOM.Security
{
	/// <summary>
	/// BOM class DBCredentialDepartment.
	/// </summary>
	[Serializable]
	public class DBCredentialDepartment: IEditableObject, INotifyPropertyChanged, IBOMObjectWithId
	{
		#region construction and finalization

        /// <summary>
        /// The permit flags have no initial value, so a new department entry starts with all four
        /// set to false, unlike the global permits on DBCredential.
        /// </summary>
        public DBCredentialDepartment()
        {
            _editableObjectHelper = new EditableObjectHelper(this);
        }

		#endregion
		//----------------------------------------------------
		#region member variables

		EditableObjectHelper _editableObjectHelper ;
		
		//--- Columns
		int _id ;
		/// <summary>
		/// The entry is identified by Name only; nothing here stops two entries for one credential
		/// from having the same name.
		/// </summary>
		string _name ;
		bool _permitAdd ;
		bool _permitDelete ;
		bool _permitView ;
		bool _permitModify ;

		/// <summary>
		/// This field is named in DBCredential as "_dBCredential" and is set through that text, so
		/// renaming it breaks the link.
		/// </summary>
		DBCredential _dBCredential ;

		#endregion
		//----------------------------------------------------
		#region Public Properties

		/// <summary>
		/// Gets the Id of this DBCredentialDepartment object.
		/// </summary>
		public virtual int Id
		{
			get { return _id; }
		}
		/// <summary>
		/// Gets and sets the Name of this DBCredentialDepartment object.
		/// </summary>
		public virtual string Name
		{
			get { return _name; }
			set
			{
				if (!ValueUtility.AreValuesEqual(value, _name))
				{
					_name = value;
					NotifyPropertyChanged("Name");
				}
			}
		}
		/// <summary>
		/// Gets and sets the PermitAdd of this DBCredentialDepartment object.
		/// </summary>
		public virtual bool PermitAdd
		{
			get { return _permitAdd; }
			set
			{
				if (!ValueUtility.AreValuesEqual(value, _permitAdd))
				{
					_permitAdd = value;
					NotifyPropertyChanged("PermitAdd");
				}
			}
		}
		/// <summary>
		/// Gets and sets the PermitDelete of this DBCredentialDepartment object.
		/// </summary>
		public virtual bool PermitDelete
		{
			get { return _permitDelete; }
			set
			{
				if (!ValueUtility.AreValuesEqual(value, _permitDelete))
				{
					_permitDelete = value;
					NotifyPropertyChanged("PermitDelete");
				}
			}
		}
		/// <summary>
		/// Gets and sets the PermitView of this DBCredentialDepartment object.
		/// </summary>
		public virtual bool PermitView
		{
			get { return _permitView; }
			set
			{
				if (!ValueUtility.AreValuesEqual(value, _permitView))
				{
					_permitView = value;
					NotifyPropertyChanged("PermitView");
				}
			}
		}
		/// <summary>
		/// Gets and sets the PermitModify of this DBCredentialDepartment object.
		/// </summary>
		public virtual bool PermitModify
		{
			get { return _permitModify; }
			set
			{
				if (!ValueUtility.AreValuesEqual(value, _permitModify))
				{
					_permitModify = value;
					NotifyPropertyChanged("PermitModify");
				}
			}
		}

		/// <summary>
		/// Gets and sets the DBCredential of this DBCredentialDepartment object.
		/// </summary>
		public virtual DBCredential DBCredential
		{
			get { return _dBCredential; }
			set
			{
				// Values are compared through ValueUtility, so assigning the same credential again
				// raises no event.
				if (!ValueUtility.AreValuesEqual(value, _dBCredential))
				{
					_dBCredential = value;
					NotifyPropertyChanged("DBCredential");
				}
			}
		}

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
