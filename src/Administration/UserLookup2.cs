/*
 * Holds a second kind of user lookup entry with the same shape: an integer Id and a string Value.
 * PropertyChanged fires only on an actual change of Value, and edit transactions are delegated to
 * a per-instance EditableObjectHelper. Two entries match by Id when both carry a nonzero one and
 * by Value while either is still 0. UserLookup2Collection exposes a bindable list whose
 * list-taking constructors wrap the IList in the internal BaseUserLookup2Collection.
 */
using System;
using System.Collections;
using BrariVan.Utility.Common;
using BrariVan.Core.DataAccess;

namespace BrariVan.Core.BOM.Administration
{
	[Serializable()]
	[GenerateDAO(true)]
	public class UserLookup2 : System.ComponentModel.INotifyPropertyChanged, System.ComponentModel.IEditableObject, IBOMObjectWithId
	{
		#region Instance Variables


		#region tracking
		/// <summary>
		/// Made in the constructor; BeginEdit, CancelEdit and EndEdit simply pass through to it.
		/// </summary>
		private EditableObjectHelper _editableObjectHelper = null;
		#endregion tracking
    
		/// <summary>
		/// No setter is declared in this class; 0 is read by Equals as no Id assigned.
		/// </summary>
		private int _id = 0;
		private string _value = null;
		#endregion
    
		#region Events
		/// <summary>
		/// NonSerialized so event subscribers are not carried along when the entry is serialized.
		/// </summary>
		[field: NonSerialized]
		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
		#endregion // Events


		#region Constructors
		public UserLookup2()
		{
			_editableObjectHelper = new EditableObjectHelper(this);
		}
		#endregion // Constructors


		#region Properties


		#region Id
		public virtual int Id
		{
			get{return _id;}  //sets on session flush
		}
		#endregion // Id


		#region Value
		public virtual string Value
		{
			get{return _value;}
			set
			{
				// Example: writing "B" over a stored "B" is a no-op, with no event raised.
				if(!ValueUtility.AreValuesEqual(value, _value))
				{
					_value = value;
					NotifyPropertyChanged("Value");
				}
			}
		}
		#endregion // Value

		#endregion // Properties
    

		#region IEditableObject Members

		public void BeginEdit()
		{
			this._editableObjectHelper.BeginEdit();
		}

		public void CancelEdit()
		{
			this._editableObjectHelper.CancelEdit();
		}

		public void EndEdit()
		{
			this._editableObjectHelper.EndEdit();
		}

		#endregion


		#region String representations of the object
		public override string ToString()
		{
			// Uses the field, not the property; an entry without an Id prints "UserLookup2:0".
			return "UserLookup2:"+ _id;
		}

		public override bool Equals(object obj)
		{
			if (obj != null && obj is UserLookup2)
			{
				// If the object hasn't gotten an Id yet we need to check equality on
				// the properties instead of the Id, since the Id would be 0 for multiple objects
				if (Id == 0 || ((UserLookup2)obj).Id == 0)
				{
					// Example: Ids 0 and 9 with Value "B" on both are equal; Ids 2 and 9 are
					// unequal whatever the Values hold.
					return Value == ((UserLookup2)obj).Value;
				}
				else
				{
					return Id == ((UserLookup2)obj).Id;
				}
			}
			return false;
		}
    
		public override int GetHashCode()
		{
			// Equals may match by Id or by Value, so every entry shares one hash.
			return 0;
		}
		#endregion // String representations of the object
		#region Notification (events)
		private void NotifyPropertyChanged(string eventInformation)
		{
			if (PropertyChanged != null) 
			{
				PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(eventInformation)); 
			}
		}
		#endregion

		
	}
	#region Collection
	[Serializable()]
	public class UserLookup2Collection : BindingCollection<UserLookup2>
	{
		public UserLookup2Collection() : base() {}
		/// <summary>
		/// Puts the supplied list inside BaseUserLookup2Collection before passing it to
		/// BindingCollection; the empty constructor does not create that wrapper.
		/// </summary>
		public UserLookup2Collection(IList l):base(new BaseUserLookup2Collection(l)) {}
		public UserLookup2Collection(IList l, int maxCapacity):base(new BaseUserLookup2Collection(l, maxCapacity)) {}
		public UserLookup2Collection(IList l, object source, string targetFieldName):base(new BaseUserLookup2Collection(l,source, targetFieldName)) {}
	}	
	[Serializable()]
	class BaseUserLookup2Collection : BOMCollection<UserLookup2>
	{
		internal BaseUserLookup2Collection() {}
		internal BaseUserLookup2Collection(IList l):base(l) {}
		internal BaseUserLookup2Collection(IList l, int maxCapacity):base (l, maxCapacity) {}
		internal BaseUserLookup2Collection(IList l, object source, string targetFieldName):base (l,source, targetFieldName) {}
	}
	#endregion Collection
}
