/*
 * Holds one priority record: an id, a name, a minutes value and a flag for overriding operation
 * hours. Name and OverrideOperationHours raise PropertyChanged only when they are given a
 * different value. Id and Minutes have no setters, so they change only through their private
 * fields. Equality compares ids when both are non-zero and names otherwise, and the hash code is a
 * constant to match. PriorityCollection wraps the given list in a BasePriorityCollection, passing
 * capacity or owner and field name through unchanged.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;

using BrariVan.Utility.Common;
using BrariVan.Utility.Filter;

namespace BrariVan.Core.BOM.Administration
{
	/// <summary>
	/// Database skeleton for priority information.
	/// </summary>
	[Serializable]
	[GenerateDAO(true)]
	public class Priority: INotifyPropertyChanged, IEditableObject, IBOMObjectWithId
	{
		#region Private Variables
		/// <summary>
		/// Created in the constructor, this helper receives every BeginEdit, CancelEdit and EndEdit
		/// call.
		/// </summary>
		private EditableObjectHelper _editableObjectHelper;
		private int _id;
		private string _name;
		/// <summary>
		/// Read only through the protected Minutes property; nothing in this class assigns it.
		/// </summary>
		private int _minutes;
		private bool _overrideOperationHours;

		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;
		#endregion Private Variables

		#region Constructors
		public Priority()
		{
			_editableObjectHelper = new EditableObjectHelper(this);
		}
		#endregion Constructors

		#region Properties
		public virtual int Id
		{
			get { return _id; }
		}

		public virtual string Name
		{
			get { return _name; }
			set
			{
				// The field and the event are left alone when ValueUtility.AreValuesEqual reports
				// no change, so assigning the same name again raises no PropertyChanged.
				if (!ValueUtility.AreValuesEqual(value, _name))
				{
					_name = value;
					NotifyPropertyChanged("Name");
				}
			}
		}

		public virtual bool OverrideOperationHours
		{
			get { return _overrideOperationHours; }
			set
			{
				if (!ValueUtility.AreValuesEqual(value, _overrideOperationHours))
				{
					_overrideOperationHours = value;
					NotifyPropertyChanged("OverrideOperationHours");
				}
			}
		}

		protected virtual int Minutes
		{
			get { return _minutes; }
		}
		#endregion Properties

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
		#endregion IEditableObject

		#region Update methods - notification
		private void NotifyPropertyChanged(String eventInformation)
		{
			// With no subscribers the delegate is null and no event is raised.
			if (PropertyChanged != null)
				PropertyChanged(this, new PropertyChangedEventArgs(eventInformation));
		}
		#endregion

		#region Overrides of Object

		/// <summary>
		/// Determines whether the specified <see cref="System.Object"/> is equal to the current <see cref="BrariVan.Core.BOM.Administration.Priority"/>.
		/// </summary>
		/// <param name="obj">The <see cref="System.Object"/> to compare with the current <see cref="BrariVan.Core.BOM.Administration.Priority"/>.</param>
		/// <returns><value>true</value> if the specified <see cref="System.Object"/> is equal to the current
		/// <see cref="BrariVan.Core.BOM.Administration.Priority"/>; otherwise, <value>false</value>.</returns>
		public override bool Equals(object obj)
		{
			if (obj != null && obj is Priority)
			{
				// If either id is 0, the names decide: ids 0 and 3, both named "High", are equal.
				// Otherwise only ids count: ids 3 and 4 with the same name are not equal.
				return Id == 0 || ((Priority) obj).Id == 0
				       ? Name == ((Priority) obj).Name
				       : Id == ((Priority) obj).Id;
			}
			return false;
		}

		/// <summary>
		/// Returns the hash code for this instance.
		/// </summary>
		/// <returns>A hash code for the current <see cref="BrariVan.Core.BOM.Administration.Priority"/> object.</returns>
		public override int GetHashCode()
		{
			// Equals can match by name or by id, so a constant hash keeps equal objects hashing
			// alike; every priority lands in the same hash bucket.
			return 0;
		}

		#endregion
	}

	[Serializable]
	public class PriorityCollection : BindingCollection<Priority>
	{
		public PriorityCollection()
		{}

		/// <summary>
		/// Each list-taking constructor wraps the list in a BasePriorityCollection; the
		/// parameterless one passes nothing to the base.
		/// </summary>
		public PriorityCollection(System.Collections.IList l) : base(new BasePriorityCollection(l))
		{}

		public PriorityCollection(System.Collections.IList l, int maxCapacity) : base(new BasePriorityCollection(l, maxCapacity))
		{}

		public PriorityCollection(System.Collections.IList l, object source, string targetFieldName) : base(new BasePriorityCollection(l, source, targetFieldName))
		{}
	}

	[Serializable]
	internal class BasePriorityCollection : BOMCollection<Priority>
	{
		internal BasePriorityCollection()
		{
		}
		internal BasePriorityCollection(System.Collections.IList l) : base(l)
		{
		}
		internal BasePriorityCollection(System.Collections.IList l, int maxCapacity) : base(l, maxCapacity)
		{
		}
		internal BasePriorityCollection(System.Collections.IList l, object source, string targetFieldName) : base(l, source, targetFieldName)
		{
		}
	}
}
