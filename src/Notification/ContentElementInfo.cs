using System;
using System.ComponentModel;
using BrariVan.Utility.Common;

namespace BrariVan.Core.BOM.Notification
{
	/// <summary>
	/// Business Object Model class that represents a content element info.
	/// </summary>
	[Serializable]
	public class ContentElementInfo : IEditableObject, IBOMInfoObjectWithId, INotifyPropertyChanged
	{
		protected EditableObjectHelper _editableObjectHelper;

		/// <summary>
		/// No setter exists, so the id is written only from outside this class.
		/// </summary>
		private int _id;
		private string _localizedName;
		private string _name;
		private bool _isAvailableForBody;
		private bool _isAvailableForSubject;
        private ContentElementGroup _group;




		/// <summary>
		/// Occurs when a property value changes.
		/// </summary>
		[field:NonSerialized] 
		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Creates a default <see cref="ContentElementInfo"/> instance.
		/// </summary>
		public ContentElementInfo()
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

		/// <summary>
		/// Gets if compatible with subject.
		/// </summary>
		public virtual bool IsAvailableForSubject
		{
			get { return _isAvailableForSubject; }
			set
			{
				if (false == ValueUtility.AreValuesEqual(value, _isAvailableForSubject))
				{
					_isAvailableForSubject = value;
					NotifyPropertyChanged("IsAvailableForSubject");
				}
			}
		}


        /// <summary>
        /// Gets if compatible with body.
        /// </summary>
        public virtual bool IsAvailableForBody
		{
			get { return _isAvailableForBody; }
			set
			{
				if (false == ValueUtility.AreValuesEqual(value, _isAvailableForBody))
				{
					_isAvailableForBody = value;
					NotifyPropertyChanged("IsAvailableForBody");
				}
			}
		}

        public ContentElementGroup Group
        {
            get { return _group; }
            set
            {
                // The group is compared with its own Equals, that is by id, so swapping in a
                // different group instance with the same id raises no event.
                if (false == ValueUtility.AreValuesEqual(value, _group))
                {
                    _group = value;
                    NotifyPropertyChanged("Group");
                }
            }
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
			// Equality rests on the id alone; all elements still at id zero are equal to each
			// other.
			return ((null != obj) && (obj is ContentElementInfo) && (Id == (((ContentElementInfo)obj).Id)));
		}


		/// <summary>
		/// Gets the hash code for the objects.
		/// </summary>
		/// <returns>A hash code for the current instance  of System.String.</returns>
		public override int GetHashCode()
		{
			// Matches Equals by hashing only the id.
			return Id.GetHashCode();
		}


		/// <summary>
		/// Returns a human readable string for this object. This value should not be used in
		/// comparisons or GetHashCode() because it is not guaranteed to be unique.
		/// </summary>
		/// <returns></returns>
		public override string ToString()
		{
			return "ContentElementInfo:" + Id;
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
