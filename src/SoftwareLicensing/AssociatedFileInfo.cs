using System;
using System.ComponentModel;

using BrariVan.Core.DataAccess;
using BrariVan.Utility.Common;
using BrariVan.Utility.Filter;

using BrariVan.Framework.ErrorHandling;


namespace BrariVan.Core.BOM.SoftwareLicensing
{
	/// <summary>
	/// Represents a read-only AssociatedFile business object that can be used to display 
	/// information.  This object can be bound and can raise events when a property
	/// has been changed.
	/// </summary>
	[System.Serializable]
	public class AssociatedFileInfo: System.ComponentModel.IEditableObject, IBOMInfoObjectWithId, IComboBoxObject
	{
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the BrariVan.Core.BOM.SoftwareLicensing.AssociatedFileInfo class.
		/// </summary>
		public AssociatedFileInfo()
		{
			// The helper must exist before any BeginEdit, CancelEdit or EndEdit call, because
			// those calls go straight to it.
			_editableObjectHelper = new EditableObjectHelper(this);
		}

		#endregion Constructors

		#region FieldsDefinitions
		private EditableObjectHelper _editableObjectHelper;
		/// <summary>
		/// Has no setter, so only the persistence layer fills it.
		/// </summary>
		private int _id;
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

				// Relationships with an Id of 0 are compared by Name, so an equal-named
				// replacement raises no event.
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
			return "AssociatedFileInfo:" + Id;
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
