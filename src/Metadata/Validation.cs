using System;
using System.ComponentModel;
using BrariVan.Utility.Common;

namespace BrariVan.Core.BOM.Metadata
{
	/// <summary>
	/// Business Object Model class that represents a validation.
	/// </summary>
	[Serializable]
	public class Validation : INotifyPropertyChanged, IEditableObject, IBOMObjectWithId
	{
		/// <summary>
		/// Created lazily on first use of EditableObjectHelper, so a deserialized or
		/// default-constructed instance still gets one.
		/// </summary>
		private EditableObjectHelper _editableObjectHelper;
		private int _id;
		private Metadata _metadata;
		private string _errorKey;

		/// <summary>
		/// Occurs when a property value changes.
		/// </summary>
		[field:NonSerialized] 
		public event PropertyChangedEventHandler PropertyChanged;


		/// <summary>
		/// Creates a new empty <see cref="Validation"/> instance.
		/// </summary>
		public Validation()
		{
		}


		public Validation(Metadata metadata, int id, string errorKey)
		{
			_metadata = metadata;
			_id = id;
			_errorKey = errorKey;
		}


		#region Properties
		/// <summary>
		/// Gets id for validation.
		/// </summary>
		public int Id
		{
			get { return _id; }
		}

		public string ErrorKey
		{
			get { return _errorKey; }
		}
		#endregion

		/// <summary>
		/// Copies the base fields onto an existing instance so subclass clones can reuse it, while
		/// the clone points at the given metadata instead of this one's.
		/// </summary>
		protected void Clone(Validation clone, Metadata metadata)
		{
			clone._errorKey = _errorKey;
			clone._id = _id;
			clone._metadata = metadata;
		}

		/// <summary>
		/// Builds a plain Validation; subclasses override this so their own fields survive the
		/// copy.
		/// </summary>
		public virtual Validation Clone(Metadata metadata)
		{
			Validation clone = new Validation();
			Clone(clone, metadata);
			return clone;
		}

		/// <summary>
		/// The first field written by Save and read by Load; each subclass must return the value
		/// Load maps back to its own type.
		/// </summary>
		protected virtual ValidationType ValidationType
		{
			get { return ValidationType.Default; }
		}

		protected virtual Metadata Metadata
		{
			get { return _metadata; }
		}

		#region IEditableObject Members

		/// <summary>
		/// Manages editing, undo, and error handling functionality for editable business objects.
		/// </summary>
		public EditableObjectHelper EditableObjectHelper
		{
			get
			{
				if (null == _editableObjectHelper)
				{
					_editableObjectHelper = new EditableObjectHelper(this);
				}

				return _editableObjectHelper;
			}
		}

		/// <summary>
		/// Begins an edit.
		/// </summary>
		public void BeginEdit()
		{
			EditableObjectHelper.BeginEdit();
		}

		/// <summary>
		/// Cancels an edit.
		/// </summary>
		public void CancelEdit()
		{
			EditableObjectHelper.CancelEdit();
		}

		/// <summary>
		/// Ends an edit.
		/// </summary>
		public void EndEdit()
		{
			EditableObjectHelper.EndEdit();
		}
		#endregion


		#region Methods
		/// <summary>
		/// Returns a System.String that represents the current Validation.
		/// </summary>
		/// <returns>A System.String that represents the current Validation.</returns>
		public override string ToString()
		{
			return "Validation:" + _id;
		}


		/// <summary>
		/// Notifies any change happened.
		/// </summary>
		/// <param name="eventInformation">Property name of the object.</param>
		private void NotifyPropertyChanged(string eventInformation)
		{
			if (null != PropertyChanged)
			{
				PropertyChanged(this, new PropertyChangedEventArgs(eventInformation));
			}
		}

		/// <summary>
		/// Writes "type|id|errorKey", for example "Default|7|err.key". An error key holding '|'
		/// would shift the fields when the line is split again.
		/// </summary>
		public virtual string Save()
		{			
			return string.Format("{0}|{1}|{2}", ValidationType, _id, _errorKey); 
		}

		/// <summary>
		/// Expects the line already split on '|'. An unknown type name makes Enum.Parse throw
		/// rather than fall to the default branch.
		/// </summary>
		public static Validation Load(Metadata metadata, string[] validationLineParts)
		{
			Validation validation;
			ValidationType type = (ValidationType)Enum.Parse(typeof(ValidationType), validationLineParts[0]);
			switch (type)
			{				
				case ValidationType.Range:
					validation = new RangeValidation();
					break;
				case ValidationType.RegExp:
					validation = new RegularExpressionValidation();
					break;
				case ValidationType.Required:
					validation = new RequiredValidation();
					break;
				case ValidationType.RequiredWhenListNotEmpty:
					validation = new RequiredWhenListNotEmptyValidation();
					break;
				case ValidationType.Default:
				default:
					validation = new Validation();
					break;
			}
			// Metadata is set before Load so subclass parsing can already see it.
			validation._metadata = metadata;
			validation.Load(validationLineParts);
			return validation;
		}

		/// <summary>
		/// Fields 1 and 2 must be present and field 1 numeric, or int.Parse throws.
		/// </summary>
		protected virtual void Load(string[] validationLineParts)
		{
			_id = int.Parse(validationLineParts[1]);
			_errorKey = validationLineParts[2];			
		}
		#endregion
	}
}
