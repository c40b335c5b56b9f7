/*
 * Describes a license type by name, localized name and an enumerated value, with an Id that starts
 * at -1. Name and LocalizedName raise PropertyChanged only when ValueUtility reports that the
 * value changed. Id and Value are read-only, and within this class only Clone sets them.
 */
#region Using Directives

using System;

using System.ComponentModel;

#endregion

namespace BrariVan.Core.BOM.Administration
{
	[Serializable()]
	public class LicenseTypeInfo: IBOMInfoObjectWithId
	{		
		#region Private Fields
		
		private String _name;
		private String _localizedName;
		private LicenseTypeValue _value;
		
		/// <summary>
		/// A fresh instance, and a clone made with clearId true, therefore report Id -1 rather than
		/// 0.
		/// </summary>
		private int _id = -1; //default value

		#endregion // Private Fields
		
		#region INotifyPropertyChanged Members

		/// <summary>
		/// Handlers are not serialized, so a deserialized instance has no subscribers.
		/// </summary>
		[field:NonSerializedAttribute()]
		public event PropertyChangedEventHandler PropertyChanged;

		#endregion
		
		#region Constructors

        public LicenseTypeInfo()
            : base() {}

		public LicenseTypeInfo(String localizedName)
            : this()
		{
			this._localizedName = localizedName;
		}
		
		#endregion
		
		#region Public Properties
		
		public virtual int Id { get { return _id; } }
		
		public virtual String Name
		{
			get
			{
				return _name;
			}
			set
			{
                // Assigning an equal value changes nothing and raises no event.
                if (!BrariVan.Utility.Common.ValueUtility.AreValuesEqual(value, _name))
                {
                    _name = value;
                    NotifyPropertyChanged("Name");
                }
            }
		}
		
		public virtual String LocalizedName
		{
			get
			{
				return _localizedName;
			}
			set
			{
				if (!BrariVan.Utility.Common.ValueUtility.AreValuesEqual(value, _localizedName))
				{
					_localizedName = value;
					NotifyPropertyChanged("LocalizedName");
				}
			}
		}
		
		public virtual LicenseTypeValue Value { get { return _value; } }
		
		#endregion // Public Properties
		
		#region Overriden Methods

		public override String ToString()
		{
			// A new object prints as "LicenseTypeInfo:-1".
			return "LicenseTypeInfo:" + Id;
		}

		#endregion // Overriden Methods
		
		#region IClonableBOMObject

		public Object Clone()
		{
			return Clone(true);	// true by default
		}

		public Object Clone(bool deepClone)
		{
			return Clone(deepClone, false);	//default for back compatibility
		}

		/// <summary>
		/// The copy is built with the default constructor, so it gets none of the source's
		/// PropertyChanged subscribers.
		/// </summary>
		public Object Clone(bool deepClone, bool clearId)
		{
			LicenseTypeInfo copy = new LicenseTypeInfo();
			
			if (clearId == false)
				copy._id = _id;

			copy._name = _name;	
			copy._localizedName = _localizedName;	
			copy._value = _value;	
		
			return copy;
		}

		#endregion

		#region Private Methods

		private void NotifyPropertyChanged(String eventInformation)
		{
			if (PropertyChanged != null)
				PropertyChanged(this, new PropertyChangedEventArgs(eventInformation));
		}

		#endregion
	}
}
