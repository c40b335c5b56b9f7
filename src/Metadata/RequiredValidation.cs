using System;
using System.ComponentModel;
using BrariVan.Utility.Common;

namespace BrariVan.Core.BOM.Metadata
{
	/// <summary>
	/// Business Object Model class that represents a required validation.
	/// </summary>
	[Serializable]
	public class RequiredValidation : Validation, INotifyPropertyChanged
	{
		private const byte False = 0;
		private const byte True = 1;

		/// <summary>
		/// Null means not set; Save writes null as 0, so after a round trip it reads back as false.
		/// </summary>
		private Nullable<byte> _isScreenRequired;
		private Nullable<byte> _isServerRequired;
		private Nullable<byte> _isScreenRequiredDefault;

		/// <summary>
		/// Occurs when a property value changes.
		/// </summary>
		[field:NonSerialized]
		public new event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Creates a new empty <see cref="RequiredValidation"/> instance.
		/// </summary>
		public RequiredValidation()
		{
		}

		/// <summary>
		/// Gets the field that is required. This implementation will not work if there is an
		/// inheritance chain with this class as the base class.
		/// </summary>
		public virtual Nullable<bool> IsScreenRequired
		{

			// Compares the stored byte with True, so any stored value other than 1 reads as false.
			get { return (null == _isScreenRequired) ? null : (Nullable<bool>)_isScreenRequired.Equals(True); }
            set
            {
                // The nullable bool is compared with the stored byte; only when they differ is the
                // field changed and the event raised.
                if (false == ValueUtility.AreValuesEqual(value, _isScreenRequired))
                {

                    if (null == value) _isScreenRequired = null;
                    else if (value == true) _isScreenRequired = True;
                    else if (value == false) _isScreenRequired = False;

                    NotifyPropertyChanged("IsScreenRequired");
                }
            }
		}

		/// <summary>
		/// Gets the default value of field that is required. This implementation will not work if there is an
		/// inheritance chain with this class as the base class.
		/// </summary>
		public Nullable<bool> IsScreenRequiredDefault
		{
			get { return (null == _isScreenRequiredDefault) ? null : (Nullable<bool>)_isScreenRequiredDefault.Equals(True); }
		}

		/// <summary>
		/// Gets if the value is required by server. This implementation will not work if there is an 
		/// inheritance chain with this class as the base class.
		/// </summary>
		public virtual Nullable<bool> IsServerRequired
		{
			get { return (null == _isServerRequired) ? null : (Nullable<bool>)_isServerRequired.Equals(True); }
		}


		protected override ValidationType ValidationType
		{
			get { return ValidationType.Required; }
		}

		/// <summary>
		/// The two flags are copied here because the base Clone only knows the id, error key and
		/// metadata.
		/// </summary>
		public override Validation Clone(Metadata metadata)
		{
			RequiredValidation clone = (RequiredValidation)Activator.CreateInstance(GetType());
			clone._isScreenRequired = _isScreenRequired;
			clone._isServerRequired = _isServerRequired;
			//overriten fields.
			base.Clone(clone, metadata);
			return clone;
		}

		/// <summary>
		/// Returns a System.String that represents the current RequiredValidation.
		/// </summary>
		/// <returns>A System.String that represents the current RequiredValidation.</returns>
		public override string ToString()
		{
			return "RequiredValidation:" + Id;
		}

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

		/// <summary>
		/// Appends two fields after the base three, for example "Required|7|err.key|1|0".
		/// </summary>
		public override string Save()
		{
			string format = "|{0}|{1}";
			return base.Save() + string.Format(format, GeValue(_isScreenRequired), GeValue(_isServerRequired));
		}

		/// <summary>
		/// Maps a null flag to 0 so the saved line always has a digit in each slot.
		/// </summary>
		private byte GeValue(Nullable<byte> field)
		{
			if (null == field) return False;
			return (byte)field;
		}


		/// <summary>
		/// Needs five fields; fields 3 and 4 must parse as bytes or byte.Parse throws.
		/// </summary>
		protected override void Load(string[] validationLineParts)
		{
			base.Load(validationLineParts);
			_isScreenRequired = byte.Parse(validationLineParts[3]);
			_isServerRequired = byte.Parse(validationLineParts[4]);
		}
	}
}
