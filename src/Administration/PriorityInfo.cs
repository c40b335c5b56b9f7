/*
 * Represents a named priority with an Id, and supports change notification, edit transactions
 * through EditableObjectHelper, cloning, and an equality check by Id or by name. The Name setter
 * raises PropertyChanged only when ValueUtility reports a changed value. StringValue gives the
 * name to IHasStringValue callers. Equals compares Ids when both are non-zero and compares names
 * otherwise.
 */
using System;

using BrariVan.Utility.Common;

using System.ComponentModel;
using Iesi.Collections.Generic;

namespace BrariVan.Core.BOM.Administration
{
	[Serializable()]
	public class PriorityInfo: INotifyPropertyChanged, IEditableObject, IBOMInfoObjectWithId, IHasStringValue
	{		
		#region Private Fields
		
		private BrariVan.Utility.Common.EditableObjectHelper _editableObjectHelper;
		
		private int _id;
		private string _name;

		#endregion // Private Fields
		
		#region INotifyPropertyChanged Members
		
		/// <summary>
		/// Subscribers are left out of serialization.
		/// </summary>
		[field:NonSerializedAttribute()]
		public event PropertyChangedEventHandler PropertyChanged;

		#endregion
		
		#region Constructors
		
		public PriorityInfo()
		{
			_editableObjectHelper = new BrariVan.Utility.Common.EditableObjectHelper(this);
		}

		public PriorityInfo(String name)
		{
			_editableObjectHelper = new BrariVan.Utility.Common.EditableObjectHelper(this);
			
			this._name = name;
		}
		
		#endregion
		
		#region Public Properties
		
		/// <summary>
		/// Read-only. Within this class only Clone writes _id, so a constructed instance reports 0.
		/// </summary>
		public virtual int Id { get { return _id; } }
		
		public virtual String Name
		{
			get
			{
				return _name;
			}
			set
			{
				if (!BrariVan.Utility.Common.ValueUtility.AreValuesEqual(value, _name))
				{
					_name = value;
					NotifyPropertyChanged("Name");
				}
			}
		}
		
		#endregion // Public Properties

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
			// Null means no handlers are attached.
			if (PropertyChanged != null)
				PropertyChanged(this, new PropertyChangedEventArgs(eventInformation));
		}

		#endregion // Private Methods
		
		#region Overriden Methods

		public override bool Equals(object obj)
		{
			if (obj != null && obj is PriorityInfo)
			{
				// Example: Id 0 named "High" equals Id 3 named "High", while Ids 3 and 4 never
				// match, whatever their names.
				if (Id==0 || ((PriorityInfo)obj).Id==0)
					return Name == ((PriorityInfo)obj).Name;
				
				return (Id == ((PriorityInfo)obj).Id);
			}

			return false;
		}

		/// <summary>
		/// Returns the same value for every instance, since Equals may match by Id or by Name.
		/// </summary>
		public override int GetHashCode()
		{
			return 0;
		}

		#endregion // Overriden Methods
		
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
			// The copy comes from the default constructor, so it has its own edit helper and no
			// event subscribers.
			PriorityInfo copy = new PriorityInfo();
			
			// With clearId true the copy keeps Id 0 and so is compared by Name in Equals.
			if (clearId == false)
                copy._id = _id;
			
			copy._name = _name;	
		
			return copy;
		}

		#endregion

		#region IHasStringValue Members

		String IHasStringValue.StringValue
		{
			get { return Name; }
		}

		#endregion
	}
}
