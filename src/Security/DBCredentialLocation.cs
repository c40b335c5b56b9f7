using System;
using System.ComponentModel ;
using BrariVan.Utility.Common ;
using BrariVan.Core.DataAccess ;
using DevExpress.Xpo ;

namespace BrariVan.Core.BOM.Security
{
	/// <summary>
	/// BOM class DBCredentialLocation.
	/// </summary>
	[Serializable]
	public class DBCredentialLocation: IEditableObject, INotifyPropertyChanged, IBOMObjectWithId
	{
		#region construction and finalization

        /// <summary>
        /// All permit flags start as false, so a location grants nothing until it is set.
        /// </summary>
        public DBCredentialLocation()
        {
            _editableObjectHelper = new EditableObjectHelper(this);
        }

		#endregion
		//----------------------------------------------------
		#region member variables

		EditableObjectHelper _editableObjectHelper ;
		
		//--- Columns
		int _id ;
		string _name ;
		bool _permitAdd ;
		bool _permitDelete ;
		bool _permitView ;
		bool _permitModify ;

		/// <summary>
		/// Set through the text "_dBCredential" from DBCredential, so this field's name must not
		/// change.
		/// </summary>
		DBCredential _dBCredential ;

		#endregion
		//----------------------------------------------------
		#region Public Properties

		/// <summary>
		/// Gets the Id of this DBCredentialLocation object.
		/// </summary>
		public virtual int Id
		{
			get { return _id; }
		}
		/// <summary>
		/// Gets and sets the Name of this DBCredentialLocation object.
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
		/// Gets and sets the PermitAdd of this DBCredentialLocation object.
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
		/// Gets and sets the PermitDelete of this DBCredentialLocation object.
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
		/// Gets and sets the PermitView of this DBCredentialLocation object.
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
		/// Gets and sets the PermitModify of this DBCredentialLocation object.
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
		/// Gets and sets the DBCredential of this DBCredentialLocation object.
		/// </summary>
		public virtual DBCredential DBCredential
		{
			get { return _dBCredential; }
			set
			{
				// Only a real change of owner raises the event.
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
