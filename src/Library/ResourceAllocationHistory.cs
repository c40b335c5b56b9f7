/*
 * Records one allocation of a library resource: the user, the check-out, due and check-in dates,
 * serial number, asset tag and comments, plus read-only allocated-to contact fields. Setters raise
 * PropertyChanged only when ValueUtility.AreValuesEqual reports a real change. Dates are stored in
 * UTC and exposed in local time. Edit calls go to an EditableObjectHelper built around this
 * instance, and Clone copies the fields into a new instance that gets its own helper and
 * allocated-to wrapper.
 */
namespace BrariVan.Core.BOM.Library
{
	using System;
	using System.ComponentModel;
	using BrariVan.Utility.Common;
	using BrariVan.Framework.ErrorHandling;
	using BrariVan.Core.BOM.Administration;
	using BrariVan.Core.BOM.Inventory;
	using BrariVan.Core.DataAccess;

	[Serializable, GenerateDAO(true)]
	public class ResourceAllocationHistory : IClonableBOMObject, IEditableObject, IBOMObjectWithId, IIdentifiable<int>, INotifyPropertyChanged
	{
        #region Fields...

		/// <summary>
		/// Created in the constructor with this instance, so every instance, clones included, has
		/// its own helper.
		/// </summary>
		EditableObjectHelper _editableObjectHelper;

		/// <summary>
		/// Has no setter here. A new instance starts at 0, and Clone copies it unless clearId is
		/// true.
		/// </summary>
		int _id;
		string _name;

		/// <summary>
		/// Held in UTC; the public properties convert to and from local time.
		/// </summary>
		DateTime? _checkInDate;
		DateTime? _checkOutDate;
		DateTime? _dueDate;

		string _serialNumber;
		string _assetTag;
		string _comments;

		User _user;
		ResourceAllocation _parent;

		/// <summary>
		/// Built in the constructor around this instance and never reassigned, so it always refers
		/// back to the record that created it.
		/// </summary>
		ResourceAllocationAllocatedToInfo _allocatedToInformation;
		string _allocatedToName;
		string _allocatedToDepartment;
		string _allocatedToDepartmentNumber;
		string _allocatedToLocation;
		string _allocatedToPhoneNumber;
		string _allocatedToPhoneExtension;

		/// <summary>
		/// Excluded from serialization, so a deserialized instance starts with no subscribers and
		/// raises nothing until handlers are added again.
		/// </summary>
		[NonSerialized]
		PropertyChangedEventHandler m_propertyChangedEventHandler;
        #endregion

		#region Constructors/Finalizers...
		public ResourceAllocationHistory()
		{
			_editableObjectHelper = new EditableObjectHelper(this);
			_allocatedToInformation = new ResourceAllocationAllocatedToInfo(this);
		}
		#endregion

		#region Properties...
		#region Id
		public virtual int Id
		{
			get
            {
                return _id;
            }
		}
		#endregion

		#region Name
		public string Name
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
		#endregion

		#region CheckInDate
		public DateTime? CheckInDate
		{
			get
            {
				// A null date is returned as is. Otherwise the stored UTC value is shown in local
				// time; for example, 08:00 UTC reads as 10:00 in a zone two hours ahead.
				if (!_checkInDate.HasValue)
					return _checkInDate;
				return _checkInDate.Value.ToLocalTime();
            }
			set
			{
                // The incoming value is compared with the UTC field read back in local time, so a
                // value equal in local time does not count as a change.
                if (!BrariVan.Utility.Common.ValueUtility.AreValuesEqual(value, CheckInDate))
                {
					// Null is stored as null. Any other value is converted to UTC first, so at
					// UTC+2 setting 10:00 local stores 08:00. A value whose Kind is already Utc is
					// stored unchanged.
					if (!value.HasValue)
						_checkInDate = value;
					else
						_checkInDate = value.Value.ToUniversalTime();
                    NotifyPropertyChanged("CheckInDate");
                }
            }
		}
		#endregion

		#region CheckOutDate
		public DateTime? CheckOutDate
		{
			get
            {
				if (!_checkOutDate.HasValue)
					return _checkOutDate;
				return _checkOutDate.Value.ToLocalTime();
            }
			set
			{
                // Follows the same pattern as CheckInDate: the value is compared against the local
                // reading, stored as UTC, and raises an event only on a real change.
                if (!BrariVan.Utility.Common.ValueUtility.AreValuesEqual(value, CheckOutDate))
                {
					if (!value.HasValue)
						_checkOutDate = value;
					else
						_checkOutDate = value.Value.ToUniversalTime();
                    NotifyPropertyChanged("CheckOutDate");
                }
            }
		}
		#endregion

		#region DueDate
		public DateTime? DueDate
		{
			get
            {
				if (!_dueDate.HasValue)
					return _dueDate;
				return _dueDate.Value.ToLocalTime();
            }
			set
			{
                if (!BrariVan.Utility.Common.ValueUtility.AreValuesEqual(value, DueDate))
                {
					if (!value.HasValue)
						_dueDate = value;
					else
						_dueDate = value.Value.ToUniversalTime();
                    NotifyPropertyChanged("DueDate");
                }
            }
		}
		#endregion

		#region SerialNumber
		public string SerialNumber
		{
			get
            {
                return _serialNumber;
            }
			set
			{
                if (!BrariVan.Utility.Common.ValueUtility.AreValuesEqual(value, _serialNumber))
                {
                    _serialNumber = value;
                    NotifyPropertyChanged("SerialNumber");
                }
            }
		}
		#endregion

		#region AssetTag
		public string AssetTag
		{
			get
            {
                return _assetTag;
            }
			set
			{
                if (!BrariVan.Utility.Common.ValueUtility.AreValuesEqual(value, _assetTag))
                {
                    _assetTag = value;
                    NotifyPropertyChanged("AssetTag");
                }
            }
		}
		#endregion

		#region Comments
		public string Comments
		{
			get
            {
                return _comments;
            }
			set
			{
                if (!BrariVan.Utility.Common.ValueUtility.AreValuesEqual(value, _comments))
                {
                    _comments = value;
                    NotifyPropertyChanged("Comments");
                }
            }
		}
		#endregion

		/// <summary>
		/// The allocated-to properties are protected and read-only. Within this class only Clone
		/// assigns their fields, copying them from the source.
		/// </summary>
		protected virtual string AllocatedToName
		{
			get
            {
                return _allocatedToName;
            }
		}

		protected virtual string AllocatedToDepartment
		{
			get
            {
                return _allocatedToDepartment;
            }
		}

		protected virtual string AllocatedToDepartmentNumber
		{
			get
            {
                return _allocatedToDepartmentNumber;
            }
		}

		protected virtual string AllocatedToLocation
		{
			get
            {
                return _allocatedToLocation;
            }
		}

		protected virtual string AllocatedToPhoneNumber
		{
			get
            {
                return _allocatedToPhoneNumber;
            }
		}

		protected virtual string AllocatedToPhoneExtension
		{
			get
            {
                return _allocatedToPhoneExtension;
            }
		}

		/// <summary>
		/// Returns the wrapper made in the constructor. Clone does not copy it, because each clone
		/// builds its own around itself.
		/// </summary>
		public ResourceAllocationAllocatedToInfo AllocatedToInformation
		{
			get
            {
                return _allocatedToInformation;
            }
		}

		#region User
		public User User
		{
			get
            {
                return _user;
            }
			set
			{
                if (!BrariVan.Utility.Common.ValueUtility.AreValuesEqual(value, _user))
                {
                    _user = value;
                    NotifyPropertyChanged("User");
                }
            }
		}
		#endregion

		#region Parent
		/// <summary>
		/// Read-only. Clone copies the reference, so a clone points at the same ResourceAllocation.
		/// </summary>
		public ResourceAllocation Parent
		{
			get
            {
                return _parent;
            }
		}
		#endregion
		#endregion

		#region Methods...
		public override string ToString()
		{
			return "ResourceAllocationHistory:" + Id;
		}

		#region IClonableBOMObject Members
		public object Clone()
		{
			return Clone(true);
		}

		public object Clone(bool deepClone)
		{
			return Clone(deepClone, false);
		}

		/// <summary>
		/// User and Parent are shared with the source whatever deepClone is, and the stored UTC
		/// dates are copied without conversion. With clearId true the clone keeps Id 0.
		/// </summary>
		public object Clone(bool deepClone, bool clearId)
		{
			ResourceAllocationHistory clone = new ResourceAllocationHistory();

			if (!clearId)
			{
				clone._id = _id;
			}
			clone._name = _name;
			clone._checkInDate = _checkInDate;
			clone._checkOutDate = _checkOutDate;
			clone._dueDate = _dueDate;
			clone._serialNumber = _serialNumber;
			clone._assetTag = _assetTag;
			clone._comments = _comments;
			clone._user = _user;
			clone._parent = _parent;
			clone._allocatedToDepartment = _allocatedToDepartment;
			clone._allocatedToDepartmentNumber = _allocatedToDepartmentNumber;
			clone._allocatedToLocation = _allocatedToLocation;
			clone._allocatedToName = _allocatedToName;
			clone._allocatedToPhoneNumber = _allocatedToPhoneNumber;
			clone._allocatedToPhoneExtension = _allocatedToPhoneExtension;

			return clone;
		}
		#endregion
		#region IEditableObject Members

		/// <summary>
		/// BeginEdit, CancelEdit and EndEdit forward to the helper, so the edit state lives there
		/// rather than in this class.
		/// </summary>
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

		/// <summary>
		/// Raises PropertyChanged with the property name as argument; it does nothing when there
		/// are no subscribers.
		/// </summary>
		private void NotifyPropertyChanged(string eventInformation)
		{
			if(m_propertyChangedEventHandler != null)
			{
				m_propertyChangedEventHandler(this, new PropertyChangedEventArgs(eventInformation));
			}
		}

		#region Event Handler...
		#region PropertyChanged
		public event PropertyChangedEventHandler PropertyChanged
		{
			// Lock-free add: the current delegate is combined with the new handler and swapped in
			// only if the field still holds the value read. If another thread changed it
			// meanwhile, CompareExchange returns the newer value and the loop retries with it.
			add
			{
				PropertyChangedEventHandler handler = m_propertyChangedEventHandler;
				PropertyChangedEventHandler handlerOriginal;
				do
				{
					handlerOriginal = handler;
					PropertyChangedEventHandler handlerNew = (PropertyChangedEventHandler)Delegate.Combine(handlerOriginal, value);
					handler = System.Threading.Interlocked.CompareExchange<PropertyChangedEventHandler>(ref m_propertyChangedEventHandler, handlerNew, handlerOriginal);
				}
				while(handler != handlerOriginal);
			}
			// Uses the same compare-and-swap loop as add, with Delegate.Remove. Removing a handler
			// that is not subscribed leaves the delegate list unchanged.
			remove
			{
				PropertyChangedEventHandler handler = m_propertyChangedEventHandler;
				PropertyChangedEventHandler handlerOriginal;
				do
				{
					handlerOriginal = handler;
					PropertyChangedEventHandler handlerNew = (PropertyChangedEventHandler)Delegate.Remove(handlerOriginal, value);
					handler = System.Threading.Interlocked.CompareExchange<PropertyChangedEventHandler>(ref m_propertyChangedEventHandler, handlerNew, handlerOriginal);
				}
				while(handler != handlerOriginal);
			}
		}
		#endregion
		#endregion
		#endregion
	}
}
