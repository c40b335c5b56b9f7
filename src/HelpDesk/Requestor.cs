/*
 * Presents a work order's requestor as an object whose properties read and write named fields on a
 * container object through MappedFieldHelper, so the requestor keeps no values of its own. Setting
 * User also fills in or clears the name and id fields. EnteredDate converts between stored time
 * and local time. The email lookups try the user's address first and fall back to the reply-back
 * contact.
 */
using System;
using System.ComponentModel;
using BrariVan.Core.DataAccess;
using BrariVan.Utility.Common;

namespace BrariVan.Core.BOM.HelpDesk
{
	[Serializable]
	public class Requestor : INotifyPropertyChanged
	{
		private MappedFieldHelper _nameHelper;
		private MappedFieldHelper _idHelper;
		private MappedFieldHelper _phoneHelper;
		private MappedFieldHelper _enteredDateHelper;
		private MappedFieldHelper _userHelper;
		private MappedFieldHelper _replyBackHelper;

		/// <summary>
		/// Each helper is bound by name to one field of the container; all reads and writes below
		/// go through these helpers.
		/// </summary>
		public Requestor(Object container)
		{
			this._nameHelper = new MappedFieldHelper(container, "_requestorName");
			this._idHelper = new MappedFieldHelper(container, "_requestorId");
			this._phoneHelper = new MappedFieldHelper(container, "_requestorPhoneContact");
			this._enteredDateHelper = new MappedFieldHelper(container, "_requestorEnteredDate");
			this._userHelper = new MappedFieldHelper(container, "_requestorUser");
			this._replyBackHelper = new MappedFieldHelper(container, "_requestorReplyBackEmailContact");
		}

		public String Name
		{
			get { return (String)_nameHelper.Value; }
			set { _nameHelper.Value = value; }
		}
		public int? Id
		{
			get { return (int?)_idHelper.Value;	}
			set	{ _idHelper.Value = value; }
		}
		public PhoneContact Phone
		{
			get	{ return (PhoneContact)_phoneHelper.Value; }
		}

		public virtual DateTime? EnteredDate
		{
			// Stored values are converted to local time on read; null passes through as null.
			get 
			{
				if(_enteredDateHelper.Value != null &&(DateTime?)_enteredDateHelper.Value != null)
					return ((DateTime)_enteredDateHelper.Value).ToLocalTime();
				else
					return (DateTime?)_enteredDateHelper.Value;
			}
			set
			{
				// The new value is compared against the local-time getter, so setting the same
				// moment again raises no event.
				if (!ValueUtility.AreValuesEqual(value, EnteredDate))
				{
					if (value == null || (DateTime?)value == null)
					{
						_enteredDateHelper.Value = value;
					}
					else
					{
						// A non-null value is converted to its stored form by a DataAccess
						// instance, which is disposed right after.
						using (DataAccess.DataAccess dac = DataAccessFactory.GetInstance())
						{
							_enteredDateHelper.Value = dac.ToStoredDateTime(value.ConvertNullableDateTime());	
						}						
					}
					NotifyPropertyChanged("EnteredDate");
				}
			}				
		}

		public Administration.User User
		{
			get { return (Administration.User)_userHelper.Value; }
			set
			{
				// Runs when the user changes, and also when no user is set on either side but an
				// id is still stored, so assigning null clears that id.
				if (!ValueUtility.AreValuesEqual(value, _userHelper.Value) 
					|| _userHelper.Value == null && value == null && _idHelper.Value != null)
				{
					Administration.User oldUser = ((Administration.User)_userHelper.Value);
					if (value == null)
					{
						// When a user is removed, name and id are cleared only if they still match
						// that user. For example, removing user 7 named "A B" after the name was
						// edited to "X" keeps "X" but clears id 7.
						if (oldUser != null)
						{
							if ((string)_nameHelper.Value == oldUser.FullName) _nameHelper.Value = null;
							if ((int?)_idHelper.Value == oldUser.Id) _idHelper.Value = null;
						}
						else
						{
							// With no previous user, both fields are cleared outright.
							_nameHelper.Value = null;
							_idHelper.Value = null;
						}

						_userHelper.Value = null;
					}
					else
					{
						// Copies the user's full name and id into the container's fields.
						_userHelper.Value = value;
						_nameHelper.Value = value.FullName;
						_idHelper.Value = value.Id;
					}

					NotifyPropertyChanged("User");
				}
			}
		}

		public EmailContact ReplyBack
		{
			get { return (EmailContact)_replyBackHelper.Value; }
		}

		public bool TryGetEmailAddress(out String emailAddress)
		{
			bool success = false;
			emailAddress = null;
			String aEmailAddress;
			// The user's own address wins. The reply-back contact is used only when there is no
			// user or the user yields no address, and only if its address is not empty.
			if (User != null && User.TryGetEmailAddress(out aEmailAddress))
			{
				emailAddress = aEmailAddress;
				success = true;
			}
			else
			{
				bool hasReplyBackEmailContact = (ReplyBack != null && ReplyBack.Address.IsNotEmptyOrNullString());							
				if (hasReplyBackEmailContact) 
				{
					emailAddress = ReplyBack.Address;
					success = true;
				}
			}
			return success;
		}

        public bool TryGetEmailAddress(out Notification.ToAddress emailAddress)
        {
            bool success = false;
            emailAddress = null;
            String aEmailAddress;
            if (TryGetEmailAddress(out aEmailAddress))
            {
                String displayName = GetDisplayName();
                // The display name is Name, or an empty string when Name is null.
                emailAddress = new Notification.ToAddress(aEmailAddress, displayName);
                success = true;
            }
            return success;
        }

        string GetDisplayName()
        {
            String displayName = String.Empty;
            if (this.Name != null)
            {
                displayName = this.Name;
            }
            return displayName;
        }

        #region Implementation of INotifyPropertyChanged

        /// <summary>
        /// Event that is invoked when any property value has been changed.
        /// </summary>
        [field: NonSerialized()]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Notifies clients that a property value has changed.
        /// </summary>
        /// <param name="eventInformation"></param>
        private void NotifyPropertyChanged(string eventInformation)
        {
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(eventInformation));
            }
        }

        #endregion
    }
}
