/*
 * Exposes a text-message email address and a maximum message length as bindable properties. Their
 * values are stored through two ContactMethod objects bound to fields of a container object.
 * Setters write through only on a real change and then raise PropertyChanged. Dispose releases
 * both ContactMethod objects and clears the references to them.
 */
namespace BrariVan.Core.BOM
{
	#region Using Directives
	using System;
	using System.ComponentModel;
	using BrariVan.Core.BOM;
	#endregion

	/// <summary>
	/// Summary description for TextMessageContact.
	/// </summary>
	[Serializable]
	public class TextMessageContact : IDisposable, INotifyPropertyChanged
	{
		#region Constructors
		public TextMessageContact(object container)
		{
			// Both ContactMethod objects get the same container and the TextMessage type and
			// differ only in the field name passed.
			_emailAddress = new ContactMethod(container, "_textMessageEmailAddress", ContactMethodType.TextMessage);
			_maxTextMessageLength = new ContactMethod(container, "_maxTextMessageLength", ContactMethodType.TextMessage);
		}
		#endregion

		#region Public events
		[field:NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;
		#endregion

		#region Private Variables
		private ContactMethod _emailAddress;
		private ContactMethod _maxTextMessageLength;
		#endregion

		/// <summary>
		/// Returned by MaxMessageLength when there is no stored length, either because the stored
		/// value is null or because Dispose has cleared the ContactMethod, giving 160.
		/// </summary>
		public const int DefaultMaxMessageLength = 160;

		#region Public properties
		public string EmailAddress
		{
			get
			{
				// Casts the stored object to string, so a null stored value comes back as null.
				return (string)_emailAddress.Value;
			}
			set
			{
				if (!BrariVan.Utility.Common.ValueUtility.AreValuesEqual(value, _emailAddress.Value))
				{
					_emailAddress.Value = value;
					NotifyPropertyChanged("EmailAddress");
				}
			}
		}

		public int MaxMessageLength
		{
			get
			{
				if (_maxTextMessageLength != null && _maxTextMessageLength.Value != null)
					return (int)_maxTextMessageLength.Value;
				else
					return DefaultMaxMessageLength;
			}
			set
			{
				if (!BrariVan.Utility.Common.ValueUtility.AreValuesEqual(value, _maxTextMessageLength.Value))
				{
					_maxTextMessageLength.Value = value;
					NotifyPropertyChanged("MaxMessageLength");
				}
			}
		}
		#endregion

		#region Private methods
		private void NotifyPropertyChanged(string eventInformation)
		{
			if (PropertyChanged != null)
			{
				PropertyChanged(this,  new PropertyChangedEventArgs(eventInformation));
			}
		}
		#endregion

		#region IDisposable Members

		public void Dispose()
		{
			// Each reference is set to null after disposal, so a second Dispose call skips both
			// blocks.
			if (_emailAddress != null)
			{
				_emailAddress.Dispose();
				_emailAddress = null;
			}
			if (_maxTextMessageLength != null)
			{
				_maxTextMessageLength.Dispose();
				_maxTextMessageLength = null;
			}
		}

		#endregion
	}
}
