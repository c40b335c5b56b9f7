using System;
using System.ComponentModel;
using BrariVan.Utility.Common;

namespace BrariVan.Core.BOM.ResourceManagement
{
	/// <summary>
	/// A class to hold language resolved resource values and the values used to resolve them.
	/// </summary>
	[Serializable]
	public class ResourceSetValue : INotifyPropertyChanged, IEditableObject, IBOMObject
	{
		private BrariVan.Utility.Common.EditableObjectHelper _editableObjectHelper;

		//resource info
		private ResourceSet _resourceSet;
		private int _resourceId;
		private int _resourceValueId;
		private string _resourceName;

		//resource set value info
		private string _stringValue;
		private string _defaultStringValue;
		private string _customStringValue;

		/// <summary>
		/// Constructor.
		/// </summary>
		public ResourceSetValue()
		{
			_editableObjectHelper = new BrariVan.Utility.Common.EditableObjectHelper(this);
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="resourceSet">Resource set.</param>
		/// <param name="resourceId">Resource id.</param>
		/// <param name="resourceValueId">Resource value id.</param>
		/// <param name="resourceName">Resource name.</param>
		/// <param name="stringValue">String value.</param>
		/// <param name="defaultStringValue">Default string value.</param>
		/// <param name="customStringValue">Custom string value.</param>
		public ResourceSetValue(ResourceSet resourceSet, int resourceId, int resourceValueId, string resourceName,
			string stringValue, string defaultStringValue, string customStringValue) : this()
		{
			// The three string values are stored as given; nothing here derives StringValue from
			// the default or custom strings.
			_resourceSet = resourceSet;
			_resourceId = resourceId;
			_resourceValueId = resourceValueId;
			_resourceName = resourceName;
			_stringValue = stringValue;
			_defaultStringValue = defaultStringValue;
			_customStringValue = customStringValue;
		}

		/// <summary>
		/// Resource set.
		/// </summary>
		public ResourceSet ResourceSet
		{
			get
			{
				return _resourceSet;
			}
			set
			{
				// Unlike the other setters this raises the event on every set, even when the set
				// is unchanged.
				_resourceSet = value;
				NotifyPropertyChanged("ResourceSet");
			}
		}

		/// <summary>
		/// Resource id.
		/// </summary>
		public int ResourceId
		{
			get
			{
				return _resourceId;
			}
		}

		/// <summary>
		/// Resource value id.
		/// </summary>
		public int ResourceValueId
		{
			get
			{
				return _resourceValueId;
			}
		}

		/// <summary>
		/// Resource name.
		/// </summary>
		public string ResourceName
		{
			get
			{
				return _resourceName;
			}
		}

		/// <summary>
		/// String value.
		/// </summary>
		public string StringValue
		{
			get
			{
				return _stringValue;
			}
			set
			{
				// The comparison reads through the property, which returns the same field, so only
				// a real change raises the event.
				if (!ValueUtility.AreValuesEqual(value, StringValue))
				{
					_stringValue = value;
					NotifyPropertyChanged("StringValue");
				}
			}
		}

		/// <summary>
		/// Default string value.
		/// </summary>
		public string DefaultStringValue
		{
			get
			{
				return _defaultStringValue;
			}
		}

		/// <summary>
		/// Custom string value.
		/// </summary>
		public string CustomStringValue
		{
			get
			{
				return _customStringValue;
			}
			set
			{
				// Changing the custom string does not update StringValue; the resolved string
				// keeps its old value until set itself.
				if (!ValueUtility.AreValuesEqual(value, _customStringValue))
				{
					_customStringValue = value;
					NotifyPropertyChanged("CustomStringValue");
				}
			}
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
