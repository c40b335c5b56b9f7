using System;
using System.ComponentModel;

using BrariVan.Core.DataAccess;
using BrariVan.Utility.Common;
using BrariVan.Utility.Filter;

using BrariVan.Framework.ErrorHandling;

using BrariVan.Core.FileStorage;
using BrariVan.Core.BOM.SoftwareLicensing;
using BrariVan.Core.BOM.Administration;


namespace BrariVan.Core.BOM.SoftwareLicensing
{
	/// <summary>
	/// Represents a AssociatedFile that can be saved to the database.  
	/// This AssociatedFile object contains "set" methods on its editable properties 
	/// and can raise events when a property has been changed.
	/// </summary>
	[System.Serializable]
	[GenerateDAO(true)]
	public class AssociatedFile: System.ComponentModel.IEditableObject, IBOMObjectWithId, INotifyPropertyChanged
	{
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the BrariVan.Core.BOM.SoftwareLicensing.AssociatedFile class.
		/// </summary>
		public AssociatedFile()
		{
			// The helper must exist before any BeginEdit, CancelEdit or EndEdit call, because
			// those calls go straight to it.
			_editableObjectHelper = new EditableObjectHelper(this);
		}

		#endregion Constructors

		#region FieldsDefinitions
		private EditableObjectHelper _editableObjectHelper;
		/// <summary>
		/// Has no setter, so only the persistence layer fills it; it stays 0 until the object is
		/// loaded or saved.
		/// </summary>
		private int _id;
		/// <summary>
		/// Holds the date in stored form; the getter turns it back to local time.
		/// </summary>
		private DateTime _createdDate;
		private DateTime _lastModifiedDate;
		private string _lastModifiedBy;
		private SoftwareTitle _title;
		private FileRelationship _fileRelationship;

		#endregion FieldsDefinitions

		#region ClassProperties

		/// <summary>
		/// Internal unique identifier for this AssociatedFile.
		/// </summary>
		public virtual int Id
		{
			get { return _id; }
		}
		/// <summary>
		/// Created date for the AssociatedFile object in local time
		/// </summary>
		public DateTime CreatedDate
		{
			// The stored value is converted to local time on every read, so callers always see
			// local time.
			get { return _createdDate.ToLocalTime(); }
			set
			{
				// Compares the incoming local value with the stored value, so the two differ
				// whenever the stored form is not local time, and the setter then runs again.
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
		/// Last Modified date for the AssociatedFile object in local time
		/// </summary>
		public DateTime LastModifiedDate
		{
			// The stored value is converted to local time on every read.
			get { return _lastModifiedDate.ToLocalTime(); }
			set
			{
				// Compares the local value with the stored value, so the conversion and
				// notification can run even when nothing has really changed.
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
		/// Last Modified by technician for the AssociatedFile object
		/// </summary>
		public virtual BrariVan.Core.BOM.Administration.TechnicianInfo LastModifiedBy
		{
			get
			{
				// Null and empty are both treated as no technician.
				if (string.IsNullOrEmpty(_lastModifiedBy)) return null;

				// Only the technician name is stored, so a new TechnicianInfo is built on every
				// read and two reads never return the same instance.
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
					// Only the name is compared and kept; any other data on the TechnicianInfo is
					// not stored.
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
				// Returns 0 when no title is linked, so 0 means "no title" here.
				return _title == null ? 0 : _title.Id;
			}
		}

		/// <summary>
		/// Represents the SoftwareTitle for the AssociatedFile object
		/// </summary>
		protected virtual SoftwareTitle Title
		{
			get { return _title; }
		}


		/// <summary>
		/// FileRelationship for the AssociatedFile object
		/// </summary>
		public FileRelationship FileRelationship
		{
			get
			{
				return _fileRelationship;
			}
			set
			{

				// Equality goes through FileRelationship.Equals, which compares by Name when
				// either Id is 0, so a different unsaved relationship with the same Name does not
				// replace the current one.
				if (!ValueUtility.AreValuesEqual(value, _fileRelationship))
				{
					_fileRelationship = value;
					NotifyPropertyChanged("FileRelationship");
				}
			}
		}


		#endregion ClassProperties

		#region Methods

		/// <summary>
		/// Returns the string representation of the AssociatedFile object.
		/// </summary>
		public override string ToString()
		{
			return "AssociatedFile:" + Id;
		}

		/// <summary>
		/// Handlers are not serialized, so a deserialized object starts with no listeners.
		/// </summary>
		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;
		private void NotifyPropertyChanged(string eventInformation)
		{
			// Does nothing when no handler is attached.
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
