using System;
using System.ComponentModel;

using BrariVan.Core.DataAccess;
using BrariVan.Utility.Common;
using BrariVan.Utility.Filter;

using BrariVan.Framework.ErrorHandling;


namespace BrariVan.Core.BOM.SoftwareLicensing
{
	/// <summary>
	/// Represents a read-only ProductReceiveRule business object that can be used to display 
	/// information.  This object can be bound and can raise events when a property
	/// has been changed.
	/// </summary>
	[System.Serializable]
	public class ProductReceiveRuleInfo: System.ComponentModel.IEditableObject, IBOMInfoObjectWithId, IComboBoxObject
	{
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the BrariVan.Core.BOM.SoftwareLicensing.ProductReceiveRuleInfo class.
		/// </summary>
		public ProductReceiveRuleInfo()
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

				// ProductRelationship compares by reference, so any other instance counts as a
				// change.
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
			return "ProductReceiveRuleInfo:" + Id;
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
