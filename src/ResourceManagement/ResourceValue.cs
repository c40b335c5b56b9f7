using System;
using BrariVan.Core.DataAccess;
using BrariVan.Utility.Common;
using System.Globalization;
using System.ComponentModel;

namespace BrariVan.Core.BOM.ResourceManagement
{
	/// <summary>
	/// A class to hold string values for a single resource in a given culture.
	/// </summary>
	[Serializable]
	[GenerateDAO(false)]
	public class ResourceValue : INotifyPropertyChanged, IEditableObject, IBOMObjectWithId
	{
		private BrariVan.Utility.Common.EditableObjectHelper _editableObjectHelper;

		private Resource _resource;
		private int _id;
		private string _cultureName;
		private string _customString;
		private string _defaultString;

		/// <summary>
		/// The default constructor sets the fields and does nothing else.
		/// </summary>
		public ResourceValue()
		{
			_editableObjectHelper = new BrariVan.Utility.Common.EditableObjectHelper(this);
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="cultureInfo">Culture info.</param>
		/// <param name="defaultString">Default string.</param>
		public ResourceValue(CultureInfo cultureInfo, string defaultString)
		{
			_editableObjectHelper = new BrariVan.Utility.Common.EditableObjectHelper(this);

			// The culture is kept only by name; a null cultureInfo throws here.
			_cultureName = cultureInfo.Name;
			_defaultString = defaultString;
			_customString = defaultString;
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="cultureInfo">Culture info.</param>
		/// <param name="defaultString">Default string.</param>
		/// <param name="customString">Custom string.</param>
		public ResourceValue(CultureInfo cultureInfo, string defaultString, string customString)
		{
			_editableObjectHelper = new BrariVan.Utility.Common.EditableObjectHelper(this);

			_cultureName = cultureInfo.Name;
			_defaultString = defaultString;
			_customString = customString;
		}

		/// <summary>
		/// Resource value id.
		/// </summary>
		public int Id
		{
			get
			{
				return _id;
			}
		}

		/// <summary>
		/// Culture info.
		/// </summary>
		public CultureInfo CultureInfo
		{
			get
			{
				// A new CultureInfo is built from the stored name on every read, so a missing name
				// throws.
				return new CultureInfo(_cultureName);
			}
			set
			{
				// The new CultureInfo is compared against the stored name string, which are
				// different types, so this check only holds them equal when both are null.
				if (!ValueUtility.AreValuesEqual(value, _cultureName))
				{
					// Only the name is stored; a null value throws here.
					_cultureName = value.Name;
					NotifyPropertyChanged("CultureInfo");
				}
			}
		}

		/// <summary>
		/// Custom string.
		/// </summary>
		public string CustomString
		{
			get
			{
				return _customString;
			}
			set
			{
				// Change events are raised only when the string really differs.
				if (!ValueUtility.AreValuesEqual(value, _customString))
				{
					_customString = value;
					NotifyPropertyChanged("CustomString");
				}
			}
		}

		/// <summary>
		/// Default string.
		/// </summary>
		public string DefaultString
		{
			get
			{
				return _defaultString;
			}
			set
			{
				if (!ValueUtility.AreValuesEqual(value, _defaultString))
				{
					_defaultString = value;
					NotifyPropertyChanged("DefaultString");
				}
			}
		}

		/// <summary>
		/// Resource that this resource value belongs to.
		/// </summary>
		public Resource Resource
		{
			// Read only here; the owning collection sets the back reference through the
			// "_resource" field.
			get { return _resource; }
		}

		/// <summary>
		/// Backing field for the culture info.
		/// </summary>
		protected virtual string CultureName
		{
			// Exposes the stored name for persistence without building a CultureInfo.
			get { return _cultureName; }
		}

		/// <summary>
		/// Put all conversion of this object to an editable
		/// state here.
		/// </summary>
		public void BeginEdit()
		{
			_editableObjectHelper.BeginEdit();
		}

		/// <summary>
		/// Call this method to cancel the object's edit process
		/// and to restore the object's state to what it was before 
		/// the BeginEdit call was made.  Calls to BeginEdit/CancelEdit
		/// are recursive, so when the BeginEdit method has been called 
		/// multiple times, only the final CancelEdit call restores the
		/// object to its original state.
		/// </summary>
		public void CancelEdit()
		{
			_editableObjectHelper.CancelEdit();
		}

		/// <summary>
		/// Call this method to push all changes since the last 
		/// BeginEdit() call into the Parent object.  Each EndEdit call 
		/// decreases a counter, and only when that counter is zero are 
		/// the changes accepted into the Parent object.
		/// </summary>
		public void EndEdit()
		{
			_editableObjectHelper.EndEdit();
		}

		#region INotifyPropertyChanged Members

		/// <summary>
		/// Occurs when a property value changes.
		/// </summary>
		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;

		#endregion // INotifyPropertyChanged Members

		/// <summary>
		/// Notifies subscribers that a property has changed.
		/// </summary>
		/// <param name="eventInformation">Name of the property that has changed.</param>
		private void NotifyPropertyChanged(string eventInformation)
		{
			if (PropertyChanged != null)
			{
				PropertyChanged(this, new PropertyChangedEventArgs(eventInformation));
			}
		}
	}
}
