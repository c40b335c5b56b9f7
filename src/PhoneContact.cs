/*
 * Wraps a phone number and its extension as two string properties that raise PropertyChanged. Each
 * is stored through a ContactMethod built from the given container, a field name and the Phone
 * contact type. The constructors differ only in the field names they pass: "_phone" and
 * "_phoneExtension" by default, or names chosen by the caller for the number and, optionally, the
 * extension.
 */
using System;

using System.ComponentModel;


using System.Xml.Schema;
using System.Xml.Serialization;

using BrariVan.Utility.Common;

namespace BrariVan.Core.BOM {
	/// <summary>
	///		This type is used in support of the 
	///		<see cref="ContactMethod"/> type.
	/// </summary>
	[Serializable()]
	public class PhoneContact  : INotifyPropertyChanged, IDisposable {
		#region Events and Delegates
		/// <summary>
		/// An event fired when a property on the current object has changed.
		/// </summary>
		[field: NonSerialized()]
		public event PropertyChangedEventHandler PropertyChanged;

		#endregion Events and Delegates

		#region Fields
		private ContactMethod _phoneNumber;
		private ContactMethod _extension;
		#endregion Fields

		#region Constructors
		public PhoneContact(object container) {
			_phoneNumber = new ContactMethod(container, "_phone", ContactMethodType.Phone);
			_extension = new ContactMethod(container, "_phoneExtension", ContactMethodType.Phone);
		}

		/// <summary>
		/// Only the number's field name is overridden here. For example, PhoneContact(c, "_fax")
		/// ties Number to "_fax" while Extension still uses "_phoneExtension".
		/// </summary>
		public PhoneContact(object container, string numberFieldName) {
			_phoneNumber = new ContactMethod(container, numberFieldName, ContactMethodType.Phone);
			_extension = new ContactMethod(container, "_phoneExtension", ContactMethodType.Phone);
		}
		public PhoneContact(object container, string numberFieldName, string extensionFieldName) {
			_phoneNumber = new ContactMethod(container, numberFieldName, ContactMethodType.Phone);
			_extension = new ContactMethod(container, extensionFieldName, ContactMethodType.Phone);
		}
		#endregion Constructors

		#region Public Properties
		public string Number {
			get {
				return (string) _phoneNumber.Value;
			}
			set {
				// The value is written and the event raised only on a real change as judged by
				// ValueUtility, so assigning the current number raises nothing.
				if (!ValueUtility.AreValuesEqual(value, _phoneNumber.Value)) {
					_phoneNumber.Value = value;
					NotifyPropertyChanged("Number");
				}
			}
		}

		public string Extension {
			get {
				return (string)_extension.Value;
			}
			set {
				if (!ValueUtility.AreValuesEqual(value, _extension.Value)) {
					_extension.Value = value;
					NotifyPropertyChanged("Extension");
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
		/// Disposes the extension, then the number, and nulls both, so a repeated call does
		/// nothing. Afterwards Number and Extension throw NullReferenceException.
		/// </summary>
		public void Dispose() {
			if (_extension != null) {
				_extension.Dispose();
				_extension = null;
			}
			if (_phoneNumber != null) {
				_phoneNumber.Dispose();
				_phoneNumber = null;
			}
		}
		#endregion
	}
}
