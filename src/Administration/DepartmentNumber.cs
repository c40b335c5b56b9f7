/*
 * Represents a stored department number: an integer Id plus a Number string. Property-change
 * notification is built in, and edit transactions go to an EditableObjectHelper made in the
 * constructor. Equality compares Id once both objects have a nonzero one, and falls back to Number
 * while either Id is 0. DepartmentNumberCollection is the public bindable list; each of its
 * list-taking constructors first wraps the supplied IList in the internal
 * BaseDepartmentNumberCollection.
 */
using System;
using System.Collections;
using BrariVan.Utility.Common;
using BrariVan.Core.DataAccess;

namespace BrariVan.Core.BOM.Administration
{
	[Serializable()]
	[GenerateDAO(true)]
	public class DepartmentNumber : System.ComponentModel.INotifyPropertyChanged, System.ComponentModel.IEditableObject, IBOMObjectWithId
	{
		#region Instance Variables


		#region tracking
		/// <summary>
		/// Created once per instance in the constructor; BeginEdit, CancelEdit and EndEdit all
		/// forward to it.
		/// </summary>
		private EditableObjectHelper _editableObjectHelper = null;
		#endregion tracking
    
		/// <summary>
		/// No setter is declared in this class; Equals treats 0 as having no Id yet.
		/// </summary>
		private int _id = 0;
		private string _number = null;
		#endregion
    
		#region Events
		/// <summary>
		/// Marked NonSerialized so handlers subscribed to the event are not serialized along with
		/// the object.
		/// </summary>
		[field: NonSerialized]
		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
		#endregion // Events


		#region Constructors
		public DepartmentNumber()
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


		#region Number
		public virtual string Number
		{
			get{return _number;}
			set
			{
				// Skips both the write and the event when the value is unchanged, so assigning
				// "12" over "12" raises nothing.
				if(!ValueUtility.AreValuesEqual(value, _number))
				{
					_number = value;
					NotifyPropertyChanged("Number");
				}
			}
		}
		#endregion // Number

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

		#region Notification (events)
		private void NotifyPropertyChanged(string eventInformation)
		{
			if (PropertyChanged != null) 
			{
				PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(eventInformation)); 
			}
		}
		#endregion


		public override bool Equals(object obj)
		{
			if (obj != null && obj is DepartmentNumber)
			{
				// If the object hasn't gotten an Id yet we need to check equality on
				// the properties instead of the Id, since the Id would be 0 for multiple objects
				if (Id == 0 || ((DepartmentNumber)obj).Id == 0)
				{
					// Example: Ids 0 and 7 with Number "12" on both compare equal here; Ids 7 and
					// 8 with the same Number are unequal at the Id comparison below.
					return Number == ((DepartmentNumber)obj).Number;
				}
				return Id == ((DepartmentNumber)obj).Id;
			}
			return false;
		}
    
		public override int GetHashCode()
		{
			// Constant because equality can move from Number to Id; every instance hashes alike,
			// so hashed lookups fall back to Equals.
			return 0;
		}
	}
	#region Collection
	[Serializable()]
	public class DepartmentNumberCollection : BindingCollection<DepartmentNumber>
	{
		public DepartmentNumberCollection() : base() {}
		public DepartmentNumberCollection(IList l) : base(new BaseDepartmentNumberCollection(l)) {}
		public DepartmentNumberCollection(IList l, int maxCapacity) : base(new BaseDepartmentNumberCollection(l, maxCapacity)) {}
		public DepartmentNumberCollection(IList l, object source, string targetFieldName) : base(new BaseDepartmentNumberCollection(l,source, targetFieldName)) {}
	}	
	[Serializable()]
	class BaseDepartmentNumberCollection : BOMCollection<DepartmentNumber>
	{
		internal BaseDepartmentNumberCollection() {}
		internal BaseDepartmentNumberCollection(IList l):base(l) {}
		internal BaseDepartmentNumberCollection(IList l, int maxCapacity):base (l, maxCapacity) {}
		internal BaseDepartmentNumberCollection(IList l, object source, string targetFieldName):base (l,source, targetFieldName) {}
	}
	#endregion Collection
}
