using System;
using System.Collections.Generic;
using System.ComponentModel;
using BrariVan.Utility.Common;

namespace BrariVan.Core.BOM.Administration
{
	/// <summary>This class represent all the <b>licence type</b> information.</summary>
	[Serializable()]
	[GenerateDAO(true)]
	public class LicenseType : IEditableObject, IBOMObjectWithId, IComboBoxObject, INotifyPropertyChanged, IClonableBOMObject
	{

		protected EditableObjectHelper _editableObjectHelper;

		/// <summary>
		/// -1 marks a license type that has not been saved; Equals treats any Id of 0 or less as
		/// unsaved.
		/// </summary>
		private Int32 _id = -1;
		private String _name;
		private String _localizedName;
		private LicenseTypeValue _value;

		#region PropertyChanged
		[NonSerialized()]
		PropertyChangedEventHandler _propertyChangedDelegate;

		/// <summary>
		/// See <see cref="INotifyPropertyChanged">INotifyPropertyChanged</see>.
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged
		{
			add { _propertyChangedDelegate = (PropertyChangedEventHandler)Delegate.Combine(_propertyChangedDelegate, value); }
			remove { _propertyChangedDelegate = (PropertyChangedEventHandler)Delegate.Remove(_propertyChangedDelegate, value); }
		}
		#endregion



		#region construction / initialization

		/// <summary>
		/// Default Constructor
		/// </summary>
		public LicenseType()
		{
			_editableObjectHelper = new EditableObjectHelper(this);
		}

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="localizedName">Localized name of license type</param>
		public LicenseType(string localizedName)
			: this()
		{
			// Only the localized name is set here; Name stays null.
			_localizedName = localizedName;
		}
		#endregion

		#region public member


		/// <summary>Gets the license identifier.</summary>
		/// <value>At the time, if the license is not persisted, the identifier will be -1.</value>
		public virtual Int32 Id
		{
			get { return _id; }
		}
		/// <summary>Gets or sets the License type name.</summary>
		/// <value>The license type string value.</value>
		public virtual String Name
		{
			get { return this._name; }
			set
			{
				if (!ValueUtility.AreValuesEqual(value, _name))
				{
					_name = value;
					NotifyPropertyChanged("Name");
				}
			}
		}
		/// <summary>Gets or sets the localized name.</summary>
		/// <value>The localized name.</value>
		public virtual String LocalizedName
		{
			get { return _localizedName; }
			set
			{
				if (!ValueUtility.AreValuesEqual(value, _localizedName))
				{
					_localizedName = value;
					NotifyPropertyChanged("LocalizedName");
				}
			}
		}
		/// <summary>Gets the value.</summary>
		/// <value>The value.</value>
		public virtual LicenseTypeValue Value
		{
			// The setter is absent; the value changes only through Clone or through direct field
			// access.
			get { return _value; }
		}


		#endregion


		#region Clone
		/// <summary>
		/// Create a complete clone of the object. No sharing will be done.
		/// </summary>
		/// <returns>The cloned object.</returns>
		public object Clone()
		{
			return this.Clone(true);
		}

		/// <summary>Creates a clone depending on the depth of the copy that you wish. 
		/// If deepClone is set to true, all inner objects are cloned, otherwise 
		/// inner collections are just referenced, not logicaly connected.
		/// this will prevent us from loading useless objects.</summary>
		/// <returns>The new clone</returns>
		public object Clone(Boolean deepClone)
		{
			return this.Clone(deepClone, false);
		}

		/// <summary>
		/// Clone a license type
		/// </summary>
		/// <param name="deepClone"></param>
		/// <param name="clearId"></param>
		/// <returns></returns>
		public object Clone(Boolean deepClone, Boolean clearId)
		{
			LicenseType clone = new LicenseType();
			if (!clearId)
			{
				clone._id = this._id;
			}
			clone._name = this._name;
			clone._localizedName = _localizedName;
			// The value is assigned by reference, not cloned, even when deepClone is true.
			clone._value = this._value;
			return clone;
		}

		#endregion
		#region Equals, GetHashCode, ToString

		/// <summary>
		/// See <see cref="Object">Object</see>.
		/// </summary>
		/// <returns>A String that represents the current Object.</returns>
		public override string ToString()
		{
			return "LicenseType:" + Id;
		}

		/// <summary>
		/// See <see cref="Object">Object</see>.
		/// </summary>
		/// <param name="obj">obj to compare agains</param>
		/// <returns>boolean indicating if they are equal or not</returns>
		public override bool Equals(object obj)
		{
			if (obj != null && obj is LicenseType)
			{
				// Compare Id
				if (Id <= 0 || ((LicenseType)obj).Id <= 0)
				{
					// A null LocalizedName counts as empty and surrounding spaces are ignored, so
					// " Site " equals "Site".
					String thisName = LocalizedName == null ? String.Empty : LocalizedName.Trim();
					String objName = ((LicenseType)obj).LocalizedName == null ? String.Empty : ((LicenseType)obj).LocalizedName.Trim();
					return thisName == objName;
				}
				else
				{
					return Id == ((LicenseType)obj).Id;
				}
			}
			return false;
		}
		/// <summary>Serves as a hash function for a particular type.</summary>
		/// <returns>A hash code for the current Object.</returns>
		public override int GetHashCode()
		{
			return 0;
		}

		#endregion

		#region IEditableObject Members

		/// <summary>
		/// See <see cref="IEditableObject">IEditableObject</see>.
		/// </summary>
		public void BeginEdit()
		{
			this._editableObjectHelper.BeginEdit();
		}
		/// <summary>
		/// See <see cref="IEditableObject">IEditableObject</see>.
		/// </summary>
		public void CancelEdit()
		{
			this._editableObjectHelper.CancelEdit();
		}

		/// <summary>
		/// See <see cref="IEditableObject">IEditableObject</see>.
		/// </summary>
		public void EndEdit()
		{
			this._editableObjectHelper.EndEdit();
		}
		#endregion

		#region internals

		#region PropertyChanged

		private void NotifyPropertyChanged(String eventInformation)
		{
			if (_propertyChangedDelegate != null)
			{
				_propertyChangedDelegate(this, new PropertyChangedEventArgs(eventInformation));
			}
		}
		#endregion
		#endregion
	}

}
