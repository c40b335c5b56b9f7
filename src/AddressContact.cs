/*
 * Wraps three address lines, each held in its own ContactMethod of address type that is tied to a
 * container object and a field name, and exposes them as the string properties Line1 to Line3.
 * Each setter writes through to its ContactMethod only when the new value differs, then raises
 * PropertyChanged with that property's name. Dispose releases the three ContactMethods, so the
 * line properties must not be used afterwards.
 */
using System;
using BrariVan.Utility.Common;
using System.ComponentModel;

namespace BrariVan.Core.BOM
{
	[Serializable]
	public class AddressContact: INotifyPropertyChanged, IDisposable
	{
		private ContactMethod _address1;
		private ContactMethod _address2;
		private ContactMethod _address3;

		/// <summary>
		/// Marked non-serialized so subscribers are not carried along when the object is
		/// serialized; the explicit add and remove below keep every handler in this one field.
		/// </summary>
		[NonSerialized]
		private PropertyChangedEventHandler _propertyChanged;
		public event PropertyChangedEventHandler PropertyChanged
		{
			add {_propertyChanged = (PropertyChangedEventHandler)System.Delegate.Combine(_propertyChanged, value);}
			remove {_propertyChanged = (PropertyChangedEventHandler)System.Delegate.Remove(_propertyChanged, value);}
		}

		/// <summary>
		/// Uses the fixed names _address1 to _address3 as the field names given to each
		/// ContactMethod; the other constructor lets the caller choose them.
		/// </summary>
		public AddressContact(object container)
		{
			_address1 = new ContactMethod(container, "_address1", ContactMethodType.Address);
			_address2 = new ContactMethod(container, "_address2",ContactMethodType.Address);
			_address3 = new ContactMethod(container, "_address3", ContactMethodType.Address);
		}
		public AddressContact(object container, string address1FieldName, string address2FieldName, string address3FieldName)
		{
			_address1 = new ContactMethod(container, address1FieldName, ContactMethodType.Address);
			_address2 = new ContactMethod(container, address2FieldName, ContactMethodType.Address);
			_address3 = new ContactMethod(container, address3FieldName, ContactMethodType.Address);
		}

		public string Line1
		{
			get { return (string)_address1.Value; }
			set 
			{
				if (ValueUtility.AreValuesEqual(value, _address1.Value) == false)
				{
					_address1.Value = value;
					NotifyPropertyChanged("Line1");
				}
			}
		}
		public string Line2
		{
			get { return (string)_address2.Value; }
			set
			{
				if (ValueUtility.AreValuesEqual(value, _address2.Value) == false)
				{
					_address2.Value = value;
					NotifyPropertyChanged("Line2");
				}
			}
		}
		public string Line3
		{
			get { return (string)_address3.Value; }
			set
			{
				if (ValueUtility.AreValuesEqual(value, _address3.Value) == false)
				{
					_address3.Value = value;
					NotifyPropertyChanged("Line3");
				}
			}
		}
    
		private void NotifyPropertyChanged(string eventInformation)
		{
			if (_propertyChanged != null)
			{
				_propertyChanged(this, new PropertyChangedEventArgs(eventInformation));
			}
		}
		
		#region IDisposable Members
		/// <summary>
		/// Each field is set to null after it is disposed, so a second call skips it.
		/// </summary>
		public void Dispose()
		{
			if (_address1 != null)
			{
				_address1.Dispose();
				_address1 = null;
			}

			if (_address2 != null)
			{
				_address2.Dispose();
				_address2 = null;
			}

			if (_address3 != null)
			{
				_address3.Dispose();
				_address3 = null;
			}
		}
		#endregion
	}

}
