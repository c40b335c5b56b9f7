using System;
using System.ComponentModel;
using BrariVan.Core.DataAccess;
using BrariVan.Utility.Common;

namespace BrariVan.Core.BOM.HelpDesk
{
	/// <summary>
	/// Represents a read-only view of the object that contains the email monitor address information information.
	/// <para>This object may be used to link to the truly editable object in objects that may need to reference the email monitor address information.</para>
	/// </summary>
	[Serializable]
	public class EmailMonitorAddressInfo : IClonableBOMObject, IBOMInfoObjectWithId, IBOMInfoObject, IIdentifiable<int>, IComboBoxObject
	{
		#region Fields (4) 

		/// <summary>
		/// Fields of the read-only info view of a monitored address. _id has no setter, so it is
		/// populated from outside or copied by Clone.
		/// </summary>
		private int _id;
		private string _name;
		private string _emailAddress;
		private EmailContact _emailContact;

		#endregion Fields 

		#region Events (1) 

		/// <summary>
		/// Occurs when a property value changes.
		/// </summary>
		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;

		#endregion Events 

		#region Constructors (2) 

		/// <summary>
		/// Instantiates a new <see cref="EmailMonitorAddressInfo"/> object.
		/// </summary>
		public EmailMonitorAddressInfo()
		{
		}

		/// <summary>
		/// Instantiates a new <see cref="EmailMonitorAddressInfo"/> object with the given parameters.
		/// </summary>
		/// <param name="emailAddress">The System.String representing the email address.</param>
		public EmailMonitorAddressInfo(
			string emailAddress)
		{
			_emailAddress = emailAddress;
		}

		/// <summary>
		/// Instantiates a new <see cref="EmailMonitorAddressInfo"/> object with the given parameters.
		/// </summary>
		/// <param name="emailAddress">The System.String representing the email address.</param>
		/// <param name="name">The System.String representing the display name for this email address.</param>
		public EmailMonitorAddressInfo(
			string emailAddress,
			string name) 
		{
			_emailAddress = emailAddress;
			_name = name;
		}

		#endregion Constructors 

		#region Public Properties (4) 

		/// <summary>
		/// Gets the internal ID associated with this email address.
		/// </summary>
		public virtual int Id
		{
			get { return _id; }
		}

		/// <summary>
		/// Gets the name of the email address.
		/// </summary>
		public virtual string Name
		{
			get { return _name; }
			set
			{
				// Raises PropertyChanged only when the value actually differs, so assigning the
				// same value causes no notification.
				if (!ValueUtility.AreValuesEqual(value, _name))
				{
					_name = value;
					NotifyPropertyChanged("Name");
				}
			}
		}

		/// <summary>
		/// Gets the email address.
		/// </summary>
		public virtual string EmailAddress
		{
			get { return _emailAddress; }
		}

		/// <summary>
		/// Gets the email address information
		/// </summary>
		public EmailContact Email
		{
			get
			{
				// The EmailContact is created on first access and reused after that.
				if (_emailContact == null)
				{
					_emailContact = new EmailContact(this);
				}
				return _emailContact;
			}
		}

		#endregion Public Properties 

		#region Public Methods (4) 

		/// <summary>
		/// Returns an email address in the format to display in string representations.
		/// </summary>
		/// <returns></returns>
		public override string ToString()
		{
			// The text depends only on Id, so unsaved instances all show Id 0.
			return "EmailMonitorAddressInfo:" + this.Id;
		}

		/// <summary>
		/// Determines whether the specified System.Object is equal to the current System.Object.
		/// </summary>
		/// <param name="obj"></param>
		/// <returns></returns>
		public override bool Equals(object obj)
		{
			if (obj != null && obj is EmailMonitorAddressInfo)
			{
				// If either side is unsaved, equality falls back to comparing Email.Address. Two
				// saved instances compare by Id alone.
				if (this.Id == 0 || ((EmailMonitorAddressInfo)obj).Id == 0)
				{
					return this.Email.Address == ((EmailMonitorAddressInfo)obj).Email.Address;
				}
				else
				{
					return this.Id == ((EmailMonitorAddressInfo)obj).Id;
				}
			}
			return false;
		}

		/// <summary>
		/// Serves as a hash function for this type.
		/// </summary>
		/// <returns>
		/// The same value for every instance, since Equals may match by Id or by Email.Address.
		/// </returns>
		public override int GetHashCode()
		{
			return 0;
		}

		#endregion Public Methods 

		#region Private Methods (1) 

		private void NotifyPropertyChanged(string eventInformation)
		{
			if (this.PropertyChanged != null)
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(eventInformation));
			}
		}

		#endregion Private Methods 

		#region IClonableBOMObject Members

		/// <summary>
		/// Returns a clone of the object. The clone is deep-cloned.
		/// </summary>
		/// <returns>The clone of the object.</returns>
		public object Clone()
		{
			return this.Clone(true);
		}

		/// <summary>
		/// Returns a clone of the object, with the specification of whether to deep clone or not.
		/// </summary>
		/// <param name="deepClone">Whether or not to deep clone.</param>
		/// <returns>The clone of the object.</returns>
		public object Clone(bool deepClone)
		{
			return Clone(deepClone, false);
		}

		/// <summary>
		/// Returns a clone of the object, with the specification of whether to deep clone or not and whether or not to clear the Id.
		/// </summary>
		/// <param name="deepClone">Whether or not to deep clone.</param>
		/// <param name="clearId">Whether or not to clear the Id on the clone.</param>
		/// <returns>The clone of the object.</returns>
		public object Clone(bool deepClone, bool clearId)
		{
			// Deep and shallow clones behave the same here: all fields are copied by value or
			// reference. clearId leaves the clone at Id 0.
			EmailMonitorAddressInfo clone = new EmailMonitorAddressInfo();
			
			if (!clearId)
			{
				clone._id = this._id;
			}
			clone._name = this._name;
			clone._emailAddress = this._emailAddress;

			return clone;
		}

		#endregion
	}

	/// <summary>
	/// Represents a modifiable module that can dispatch email responses to associated
	/// accounts to certain folks when their work order changes state.
	/// </summary>
	[Serializable, GenerateDAO(true)]
	public class EmailMonitorAddress : IEditableObject, IBOMObjectWithId
	{
		#region Fields (4) 

		private EditableObjectHelper _editableObjectHelper;
		private int _id;
		private string _name;
		private string _emailAddress;
		private EmailContact _emailContact;

		#endregion Fields 

		#region Events (1) 

		/// <summary>
		/// Occurs when a property value changes.
		/// </summary>
		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;

		#endregion Events 

		#region Constructors (1) 

		/// <summary>
		/// Instantiates a new <see cref="EmailMonitorAddress"/> object.
		/// </summary>
		public EmailMonitorAddress()
		{
			// The helper is created with a reference to this object, for BeginEdit, CancelEdit and
			// EndEdit to use.
			_editableObjectHelper = new EditableObjectHelper(this);
		}

		#endregion Constructors 

		#region Public Properties (2) 

		/// <summary>
		/// Gets the internal ID associated with this email address.
		/// </summary>
		public virtual int Id
		{
			get { return _id; }
		}

		/// <summary>
		/// Gets the name of the email address.
		/// </summary>
		public virtual string Name
		{
			get { return _name; }
			set
			{
				if (!ValueUtility.AreValuesEqual(value, _name))
				{
					_name = value;
					NotifyPropertyChanged("Name");
				}
			}
		}

		/// <summary>
		/// Gets the email address information
		/// </summary>
		public EmailContact Email
		{
			get
			{
				if (_emailContact == null)
				{
					_emailContact = new EmailContact(this);
				}
				return _emailContact;
			}
		}

		#endregion Public Properties 

		#region Protected Properties (1) 

		/// <summary>
		/// Gets the email address information.
		/// </summary>
		protected virtual string EmailAddress
		{
			get { return _emailAddress; }
		}

		#endregion Protected Properties 

		#region Public Methods (4) 

		/// <summary>
		/// Returns an email address in the format to display in string representations.
		/// </summary>
		/// <returns></returns>
		public override string ToString()
		{
			return "EmailMonitorAddress:" + this.Id;
		}

		/// <summary>
		/// Determines whether the specified System.Object is equal to the current System.Object.
		/// </summary>
		/// <param name="obj"></param>
		/// <returns></returns>
		public override bool Equals(object obj)
		{
			if (obj != null && obj is EmailMonitorAddress)
			{
				// If either side is unsaved, equality falls back to Name; otherwise it compares Id
				// alone. The email address takes no part in equality here.
				if (this.Id == 0 || ((EmailMonitorAddress)obj).Id == 0)
				{
					return this.Name == ((EmailMonitorAddress)obj).Name;
				}
				else
				{
					return this.Id == ((EmailMonitorAddress)obj).Id;
				}
			}
			return false;
		}

		/// <summary>
		/// Serves as a hash function for this type.
		/// </summary>
		/// <returns>
		/// The same value for every instance, since Equals may match by Id or by Name.
		/// </returns>
		public override int GetHashCode()
		{
			return 0;
		}

		/// <summary>
		/// Begins an edit on an object.
		/// </summary>
		public void BeginEdit()
		{
			_editableObjectHelper.BeginEdit();
		}

		/// <summary>
		/// Discards changes since the last BeginEdit call.
		/// </summary>
		public void CancelEdit()
		{
			_editableObjectHelper.CancelEdit();
		}

		/// <summary>
		/// Pushes changes since the last BeginEdit call.
		/// </summary>
		public void EndEdit()
		{
			_editableObjectHelper.EndEdit();
		}

		#endregion Public Methods 

		#region Private Methods (1) 

		private void NotifyPropertyChanged(string eventInformation)
		{
			if (this.PropertyChanged != null)
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(eventInformation));
			}
		}

		#endregion Private Methods 
	}
}
