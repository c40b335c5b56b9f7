using System;
using System.ComponentModel;

using BrariVan.Core.DataAccess;
using BrariVan.Utility.Common;
using BrariVan.Utility.Filter;

using BrariVan.Framework.ErrorHandling;


namespace BrariVan.Core.BOM.SoftwareLicensing
{
	/// <summary>
	/// Represents a ProductReceiveRule that can be saved to the database.  
	/// This ProductReceiveRule object contains "set" methods on its editable properties 
	/// and can raise events when a property has been changed.
	/// </summary>
	[System.Serializable]
	[GenerateDAO(true)]
	public class ProductReceiveRule: System.ComponentModel.IEditableObject, IBOMObjectWithId, INotifyPropertyChanged
	{
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the BrariVan.Core.BOM.SoftwareLicensing.ProductReceiveRule class.
		/// </summary>
		public ProductReceiveRule()
		{
			// The helper must exist before any BeginEdit, CancelEdit or EndEdit call, because
			// those calls go straight to it.
			_editableObjectHelper = new EditableObjectHelper(this);
		}

		#endregion Constructors

		#region FieldsDefinitions
		private EditableObjectHelper _editableObjectHelper;
		private int _id;
		private bool _createGroupLicenses;
		private DateTime _createdDate;
		private DateTime _lastModifiedDate;
		private string _lastModifiedBy;
		private SoftwareTitle _title;
		private ProductRelationship _productRelationship;

		#endregion FieldsDefinitions

		#region ClassProperties

		/// <summary>
		/// Internal unique identifier for this ProductReceiveRule.
		/// </summary>
		public virtual int Id
		{
			get { return _id; }
		}
		/// <summary>
		/// Gets or sets whether group licenses are created for this ProductReceiveRule.
		/// </summary>
		public bool CreateGroupLicenses
		{

			get { return _createGroupLicenses; }
			set
			{
				// The event is raised only when the value really changes.
				if (!ValueUtility.AreValuesEqual(value, this._createGroupLicenses))
				{
					_createGroupLicenses = value;
					NotifyPropertyChanged("CreateGroupLicenses");
				}
			}

		}

		/// <summary>
		/// Created date for the ProductReceiveRule object in local time
		/// </summary>
		public DateTime CreatedDate
		{
			// The stored value is converted to local time on every read.
			get { return _createdDate.ToLocalTime(); }
			set
			{
				// Compares the local value with the stored value, so the conversion and
				// notification can run even when the instant is the same.
				if (!ValueUtility.AreValuesEqual(value, this._createdDate))
				{
					// A data access instance is opened only for the conversion and is disposed
					// right after it.
					using (BrariVan.Core.DataAccess.DataAccess da = DataAccessFactory.GetInstance())
					{
						this._createdDate = da.ToStoredDateTime(value);
					}

					NotifyPropertyChanged("CreatedDate");
				}
			}
		}

		/// <summary>
		/// Last Modified date for the ProductReceiveRule object in local time
		/// </summary>
		public DateTime LastModifiedDate
		{
			// The stored value is converted to local time on every read.
			get { return _lastModifiedDate.ToLocalTime(); }
			set
			{
				// Compares the local value with the stored value, so the setter can run again for
				// the same instant.
				if (!ValueUtility.AreValuesEqual(value, this._lastModifiedDate))
				{
					using (BrariVan.Core.DataAccess.DataAccess da = DataAccessFactory.GetInstance())
					{
						this._lastModifiedDate = da.ToStoredDateTime(value);
					}

					NotifyPropertyChanged("LastModifiedDate");
				}
			}
		}

		/// <summary>
		/// Last Modified by technician for the ProductReceiveRule object
		/// </summary>
		public virtual BrariVan.Core.BOM.Administration.TechnicianInfo LastModifiedBy
		{
			get
			{
				// Null and empty are both treated as no technician.
				if (string.IsNullOrEmpty(_lastModifiedBy)) return null;

				// Only the name is kept, so a new TechnicianInfo is built on every read.
				BrariVan.Core.BOM.Administration.TechnicianInfo info =
					new BrariVan.Core.BOM.Administration.TechnicianInfo(_lastModifiedBy);

				return info;

			}
			set
			{

				// A null value clears the name, and the change is reported only if a name was set
				// before.
				if (value == null)
				{
					if (!string.IsNullOrEmpty(_lastModifiedBy))
					{
						_lastModifiedBy = null;
						NotifyPropertyChanged("LastModifiedBy");
					}
				}
				else
				{
					// Only the technician name is compared and stored.
					if (!ValueUtility.AreValuesEqual(value.Name, this._lastModifiedBy))
					{
						_lastModifiedBy = value.Name;
						NotifyPropertyChanged("LastModifiedBy");
					}
				}
			}
		}

		/// <summary>
		/// Id for the SoftwareTitle object 
		/// </summary>
		public int SoftwareTitleId
		{
			get
			{
				// Returns 0 when no title is linked.
				return _title == null ? 0 : _title.Id;
			}
		}

		/// <summary>
		/// Represents the SoftwareTitle for the ProductReceiveRule object
		/// </summary>
		protected virtual SoftwareTitle Title
		{
			get { return _title; }
		}


		/// <summary>
		/// ProductRelationship for the ProductReceiveRule object
		/// </summary>
		public ProductRelationship ProductRelationship
		{
			get
			{
				return _productRelationship;
			}
			set
			{

				// ProductRelationship does not override Equals, so this compares references and
				// any new instance raises the event.
				if (!ValueUtility.AreValuesEqual(value, _productRelationship))
				{
					_productRelationship = value;
					NotifyPropertyChanged("ProductRelationship");
				}
			}
		}


		#endregion ClassProperties

		#region Methods

		/// <summary>
		/// Returns the string representation of the ProductReceiveRule object.
		/// </summary>
		public override string ToString()
		{
			return "ProductReceiveRule:" + Id;
		}

		/// <summary>
		/// Handlers are not serialized, so a deserialized object starts with no listeners.
		/// </summary>
		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;
		private void NotifyPropertyChanged(string eventInformation)
		{
			if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(eventInformation));
		}

		#endregion Methods


		#region IEditableObject implementation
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

		#endregion IEditableObject implementation

	}
}
