using System;
using BrariVan.Utility.Common;
using System.ComponentModel;

namespace BrariVan.Core.BOM.Notification
{
	/// <summary>
	/// Business Object Model class that represents a content element group.
	/// </summary>
	[Serializable]
	[GenerateDAO(true)]
	public class ContentElementGroup : IEditableObject, IBOMObjectWithId, INotifyPropertyChanged
	{
		/// <summary>
		/// Created in the constructor, so BeginEdit, CancelEdit and EndEdit never see it null on a
		/// normally built instance.
		/// </summary>
		protected EditableObjectHelper _editableObjectHelper;

		private int _id;
		private string _localizedName;
		private string _name;

		/// <summary>
		/// Occurs when a property value changes.
		/// </summary>
		[field:NonSerialized] 
		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Creates a default <see cref="ContentElementGroup"/> instance.
		/// </summary>
		public ContentElementGroup()
		{
			//Creates an editable object helper for adding undo and error handling
			//capabilities.
			_editableObjectHelper = new EditableObjectHelper(this);
		}

		#region Properties

		/// <summary>
		/// Gets id for notification.
		/// </summary>
		public virtual int Id
		{
			get { return _id; }
			set
			{
				// Skips the event when the value is unchanged, so binding sees no change when the
				// same id is set again.
				if (false == ValueUtility.AreValuesEqual(value, _id))
				{
					_id = value;
					NotifyPropertyChanged("Id");
				}
			}
		}

		/// <summary>
		/// Gets name for an element.
		/// </summary>
		public virtual string Name
		{
			get { return _name; }
			set
			{
				if (false == ValueUtility.AreValuesEqual(value, _name))
				{
					_name = value;
					NotifyPropertyChanged("Name");
				}
			}
		}

		/// <summary>
		/// Read-only; nothing in this class sets it, so it stays null unless written from outside.
		/// </summary>
		public string LocalizedName
		{
			get { return _localizedName; }
		}
        #endregion

		#region Methods
		/// <summary>
		/// Overriden from object.
		/// </summary>
		/// <param name="obj">Object to be compared for equality.</param>
		/// <returns>Checks for equality, <b>true</b> if equal, <b>false</b> otherwise.</returns>	
		public override bool Equals(Object obj)
		{
			// Identity is the id alone. Unsaved groups that all have id zero compare equal and
			// share a hash code, which merges them in sets and dictionaries.
			return ((null != obj) && (obj is ContentElementGroup) && (Id == (((ContentElementGroup)obj).Id)));
		}


		/// <summary>
		/// Gets the hash code for the objects.
		/// </summary>
		/// <returns>A hash code for the current instance  of System.String.</returns>
		public override int GetHashCode()
		{
			// Kept in step with Equals; changing Id while the group sits in a hashed collection
			// leaves it under the wrong bucket.
			return Id.GetHashCode();
		}


		/// <summary>
		/// Returns a human readable string for this object. This value should not be used in
		/// comparisons or GetHashCode() because it is not guaranteed to be unique.
		/// </summary>
		/// <returns></returns>
		public override string ToString()
		{
			return "ContentElementGroup:" + Id;
		}

		#endregion

		#region IEditableObject Members

		/// <summary>
		/// Begins an edit.
		/// </summary>
		public void BeginEdit()
		{
			_editableObjectHelper.BeginEdit();
		}

		/// <summary>
		/// Cancels an edit.
		/// </summary>
		public void CancelEdit()
		{
			_editableObjectHelper.CancelEdit();
		}

		/// <summary>
		/// Ends an edit.
		/// </summary>
		public void EndEdit()
		{
			_editableObjectHelper.EndEdit();
		}
		#endregion

		#region INotifyPropertyChanged Members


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
		#endregion
	}
}
