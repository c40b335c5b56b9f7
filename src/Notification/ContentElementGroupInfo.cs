using System;
using System.ComponentModel;
using BrariVan.Utility.Common;

namespace BrariVan.Core.BOM.Notification
{
	/// <summary>
	/// Business Object Model class that represents a content element group info.
	/// </summary>
	[Serializable]
	public class ContentElementGroupInfo : IEditableObject, IBOMInfoObjectWithId, INotifyPropertyChanged
	{
		protected EditableObjectHelper _editableObjectHelper;

        public ContentElementGroupInfo()
        {
            //Creates an editable object helper for adding undo and error handling
            //capabilities.
            _editableObjectHelper = new EditableObjectHelper(this);
        }

		/// <summary>
		/// The only place LocalizedName is set, since the property has no setter.
		/// </summary>
		public ContentElementGroupInfo(string localizedName)
		{
			_localizedName = localizedName;
			//Creates an editable object helper for adding undo and error handling
			//capabilities.
			_editableObjectHelper = new EditableObjectHelper(this);
		}



		/// <summary>
		/// Never assigned in this class, so Id reads zero unless set from outside.
		/// </summary>
		private int _id;
		private string _localizedName;
		private string _name;

		/// <summary>
		/// Occurs when a property value changes.
		/// </summary>
		[field:NonSerialized] 
		public event PropertyChangedEventHandler PropertyChanged;

		#region Properties

		/// <summary>
		/// Gets id for notification.
		/// </summary>
		public virtual int Id
		{
			get { return _id; }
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
			// Identity is the id only, so groups whose id was never assigned all compare equal.
			return ((null != obj) && (obj is ContentElementGroupInfo) && (Id == (((ContentElementGroupInfo)obj).Id)));
		}


		/// <summary>
		/// Gets the hash code for the objects.
		/// </summary>
		/// <returns>A hash code for the current instance  of System.String.</returns>
		public override int GetHashCode()
		{
			// Hashes the id to stay consistent with Equals.
			return Id.GetHashCode();
		}


		/// <summary>
		/// Returns a human readable string for this object. This value should not be used in
		/// comparisons or GetHashCode() because it is not guaranteed to be unique.
		/// </summary>
		/// <returns></returns>
		public override string ToString()
		{
			return "ContentElementGroupInfo:" + Id;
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
