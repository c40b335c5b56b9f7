/*
 * Holds a single string Value with an Id, and supports change notification, edit transactions
 * through EditableObjectHelper, and cloning. Equals compares by Id when both Ids are non-zero and
 * by Value when either one is zero. There is only a parameterless constructor, so Value is set
 * through its property, which raises PropertyChanged only when ValueUtility reports a change.
 */
using System;

using System.ComponentModel;

using BrariVan.Utility.Common;

using Iesi.Collections.Generic;

namespace BrariVan.Core.BOM.Administration
{
	[Serializable()]
	public class UserLookup2Info: INotifyPropertyChanged, IEditableObject, IBOMInfoObjectWithId
	{		
		#region Private Fields
		
		private BrariVan.Utility.Common.EditableObjectHelper _editableObjectHelper;
		
		private int _id;
		private string _value;

		#endregion // Private Fields
		
		#region INotifyPropertyChanged Members
		
		/// <summary>
		/// Handlers are not serialized.
		/// </summary>
		[field:NonSerializedAttribute()]
		public event PropertyChangedEventHandler PropertyChanged;

		#endregion
		
		#region Constructors
		
		public UserLookup2Info()
		{
			_editableObjectHelper = new BrariVan.Utility.Common.EditableObjectHelper(this);
		}
		
		#endregion
		
		#region Public Properties
		
		/// <summary>
		/// Read-only. Within this class only Clone writes _id.
		/// </summary>
		public virtual int Id { get { return _id; } }
		
		public virtual String Value
		{
			get
			{
				return _value;
			}
			set
			{
				if (!BrariVan.Utility.Common.ValueUtility.AreValuesEqual(value, _value))
				{
					_value = value;
					NotifyPropertyChanged("Value");
				}
			}
		}
		
		#endregion // Public Properties

		#region Interface Implementations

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

		#endregion

		#region Overriden Methods

		public override String ToString()
		{
			// Prints the raw field, for example "UserLookup2Info:0" for an unsaved object.
			return "UserLookup2Info:" + _id;
		}
		
		public override bool Equals(object obj)
		{
			if (obj != null && obj is UserLookup2Info)
			{
				// Example: Id 0 with Value "A" equals Id 9 with Value "A". Two objects with Id 0
				// and a null Value are also equal, because == on two null strings is true.
				if (Id==0 || ((UserLookup2Info)obj).Id==0)
					return Value == ((UserLookup2Info)obj).Value;
				
				return (Id == ((UserLookup2Info)obj).Id);
			}

			return false;
		}

		/// <summary>
		/// Returns one constant, because Equals may match objects by Id or by Value, so any two
		/// objects that Equals treats as equal hash alike.
		/// </summary>
		public override int GetHashCode()
		{
			return 0;
		}

		#endregion // Overriden Methods

		#region Private Methods

		private void NotifyPropertyChanged(String eventInformation)
		{
			if (PropertyChanged != null)
				PropertyChanged(this, new PropertyChangedEventArgs(eventInformation));
		}

		#endregion // Private Methods
		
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
			UserLookup2Info copy = new UserLookup2Info();
			
			// With clearId true the copy reports Id 0, so Equals then matches it by Value.
			if (clearId == false)
                copy._id = _id;
			
			copy._value = _value;	
		
			return copy;
		}

		#endregion
	}
}
