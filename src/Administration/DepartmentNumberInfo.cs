/*
 * Holds a department number with an Id, and supports change notification, edit transactions passed
 * to EditableObjectHelper, cloning, and an equality check that falls back from Id to Number.
 * Equals compares Ids only when both are non-zero. If either Id is zero, it compares the numbers
 * instead. Clone copies the Id and Number into a new instance, which gets its own helper and no
 * event subscribers.
 */
using System;

using System.ComponentModel;

using BrariVan.Utility.Common;

using Iesi.Collections.Generic;

namespace BrariVan.Core.BOM.Administration
{
	[Serializable()]
	public class DepartmentNumberInfo: INotifyPropertyChanged, IEditableObject, IClonableBOMObject, IBOMInfoObjectWithId, IHasStringValue
	{		
		#region Private Fields
		
		private BrariVan.Utility.Common.EditableObjectHelper _editableObjectHelper;
		
		private int _id;
		private string _number;

		#endregion // Private Fields
		
		#region INotifyPropertyChanged Members
		
		/// <summary>
		/// Handlers are left out of serialization, so a deserialized instance starts with no
		/// subscribers.
		/// </summary>
		[field:NonSerializedAttribute()]
		public event PropertyChangedEventHandler PropertyChanged;

		#endregion
		
		#region Constructors
		
		public DepartmentNumberInfo()
		{
			_editableObjectHelper = new BrariVan.Utility.Common.EditableObjectHelper(this);
		}

		public DepartmentNumberInfo(String number)
		{
			this._number = number;
			_editableObjectHelper = new BrariVan.Utility.Common.EditableObjectHelper(this);
		}
		
		#endregion
		
		#region Public Properties
		
		/// <summary>
		/// Read-only. Within this class only Clone writes _id, so a newly constructed instance
		/// reports 0.
		/// </summary>
		public virtual int Id { get { return _id; } }
		
		public virtual String Number
		{
			get
			{
				return _number;
			}
			set
			{
				_number = value;
				// Raised on every assignment, even when the new value equals the old one.
				NotifyPropertyChanged("Number");
			}
		}

		#endregion // Public Properties

		#region IClonableBOMObject

		public Object Clone()
		{
			return Clone(true);	// true by default
		}

		public Object Clone(bool deepClone)
		{
			return Clone(deepClone, false);	//default for back compatibility
		}

		public Object Clone(bool deepClone, bool clearId)
		{
			DepartmentNumberInfo copy = new DepartmentNumberInfo();
			
			// With clearId true the copy keeps Id 0, so Equals then matches it to other objects by
			// Number alone.
			if (clearId == false)
				copy._id = _id;

			copy._number = _number;	
		
			return copy;
		}

		#endregion

		#region IEditableObject
		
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

		#endregion

		#region Private Methods

		private void NotifyPropertyChanged(String eventInformation)
		{
			// Null means no handler is attached, so nothing is raised.
			if (PropertyChanged != null)
				PropertyChanged(this, new PropertyChangedEventArgs(eventInformation));
		}

		#endregion // Private Methods
		
		#region Overriden Methods

		public override bool Equals(object obj)
		{
			if (obj != null && obj is DepartmentNumberInfo)
			{
				// Example: an unsaved object (Id 0, Number "12") equals a saved one (Id 5, Number
				// "12"), but Id 5 and Id 7 differ even when their numbers match.
				if (Id==0 || ((DepartmentNumberInfo)obj).Id==0)
					return Number == ((DepartmentNumberInfo)obj).Number;
				
				return (Id == ((DepartmentNumberInfo)obj).Id);
			}

			return false;
		}

		/// <summary>
		/// Returns the same value for every instance, since Equals may match by Id or by Number.
		/// </summary>
		public override int GetHashCode()
		{
			return 0;
		}

		#endregion // Overriden Methods

		#region IHasStringValue Members

		String IHasStringValue.StringValue
		{
			get { return Number; }
		}

		#endregion
	}
}
