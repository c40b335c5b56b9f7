/*
 * Exposes four pager strings as properties that raise PropertyChanged. Each is backed by its own
 * ContactMethod, built from the same container object with a different field name and the Pager
 * contact type. Getters read the wrapper's Value as a string. Setters write only when ValueUtility
 * reports a real change, then raise PropertyChanged with the property's name. Dispose releases all
 * four wrappers.
 */
using System;
using System.ComponentModel;
using BrariVan.Utility.Common;

namespace BrariVan.Core.BOM {
	/// <summary>
	///		This type is used in support of the 
	///		<see cref="ContactMethod"/> type.
	/// </summary>
	[Serializable()]
	public class PagerContact : INotifyPropertyChanged, IDisposable {
		#region Events and Delegates
		/// <summary>
		/// 	An event fired when a property on the current object has changed.
		/// </summary>
		[field: NonSerialized()]
		public event PropertyChangedEventHandler PropertyChanged;

		#endregion Events and Delegates

		#region Fields
		/// <summary>
		/// Each wrapper is created once in the constructor and is only set to null in Dispose.
		/// </summary>
		private ContactMethod _accessId;
		private ContactMethod _number;
		private ContactMethod _phoneNumber;
		private ContactMethod _callbackPhoneNumber;
		#endregion Fields

		#region Constructors
		public PagerContact(object container)
		{
			// All four wrappers take the container passed in and differ only in the field name
			// string and nothing else.
			_accessId = new ContactMethod(container, "_pagerAccessId", ContactMethodType.Pager);
			_number = new ContactMethod(container, "_pagerNum", ContactMethodType.Pager);
			_phoneNumber = new ContactMethod(container, "_beeperPhoneNum", ContactMethodType.Pager);
			_callbackPhoneNumber = new ContactMethod(container, "_beeperReturnNum", ContactMethodType.Pager);
		}
		#endregion Constructors

		#region Public Properties
		public string AccessId {
			get {
				// The cast returns null for a null Value and throws InvalidCastException if Value
				// holds a non-string.
				return (string)_accessId.Value;
			}
			set {
				// Skipping equal values means assigning the current pager access id again writes
				// nothing and raises no event.
				if (!ValueUtility.AreValuesEqual(value, _accessId.Value)) {
					_accessId.Value = value;
					NotifyPropertyChanged("AccessId");
				}
			}
		}

		public string Number {
			get {
				return (string)_number.Value;
			}
			set {
				if (!ValueUtility.AreValuesEqual(value, _number.Value)) {
					_number.Value = value;
					NotifyPropertyChanged("Number");
				}
			}
		}

		public string PhoneNumber {
			get {
				return (string)_phoneNumber.Value;
			}
			set {
				if (!ValueUtility.AreValuesEqual(value, _phoneNumber.Value)) {
					_phoneNumber.Value = value;
					NotifyPropertyChanged("PhoneNumber");
				}
			}
		}

		public string CallbackPhoneNumber {
			get {
				return (string)_callbackPhoneNumber.Value;
			}
			set {
				if (!ValueUtility.AreValuesEqual(value, _callbackPhoneNumber.Value)) {
					_callbackPhoneNumber.Value = value;
					NotifyPropertyChanged("CallbackPhoneNumber");
				}
			}
		}
		#endregion Public Properties

		#region Private Methods
		private void NotifyPropertyChanged(string eventInformation) {
			if (PropertyChanged != null) {
				PropertyChanged(this, new PropertyChangedEventArgs(eventInformation));
			}
		}
		
		#endregion Private Methods

		#region IDisposable Members
		/// <summary>
		/// Disposes and nulls each wrapper in turn, so a second call skips all four. Once the
		/// fields are null, any property get or set throws NullReferenceException.
		/// </summary>
		public void Dispose() {
			if (_accessId != null) {
				_accessId.Dispose();
				_accessId = null;
			}
			if (_callbackPhoneNumber != null) {
				_callbackPhoneNumber.Dispose();
				_callbackPhoneNumber = null;
			}
			if (_number != null) {
				_number.Dispose();
				_number = null;
			}
			if (_phoneNumber != null) {
				_phoneNumber.Dispose();
				_phoneNumber = null;
			}
		}
		#endregion

	}
}
