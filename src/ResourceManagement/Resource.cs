using System;
using System.Collections;
using System.ComponentModel;
using System.Globalization;

namespace BrariVan.Core.BOM.ResourceManagement
{
	/// <summary>
	/// Class used to hold language resolved strings.
	/// </summary>
	[Serializable]
	[GenerateDAO(false)]
	public class Resource : INotifyPropertyChanged, IEditableObject, IBOMObjectWithId
	{
		private BrariVan.Utility.Common.EditableObjectHelper _editableObjectHelper;

		private ResourceLibrary _resourceLibrary;
		private int _id;
		private string _name;
		private ResourceValueCollection _resourceValuesCollection;
		private IList _resourceValues = new ArrayList();

		/// <summary>
		/// Constructor.
		/// </summary>
		public Resource()
		{
			_editableObjectHelper = new BrariVan.Utility.Common.EditableObjectHelper(this);
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="name">Resource name.</param>
		/// <param name="cultureInfo">Culture info.</param>
		/// <param name="defaultString">Default string.</param>
		public Resource(string name, CultureInfo cultureInfo, string defaultString)
		{
			// The resource is created holding one value for the given culture, so a new resource
			// is never empty.
			_editableObjectHelper = new BrariVan.Utility.Common.EditableObjectHelper(this);

			_name = name;

			// adds the string to the values list
			ResourceValue resourceValue = new ResourceValue(cultureInfo, defaultString);
			// Going through AddValue routes the value into the Values collection, which is bound
			// to this resource as owner.
			AddValue(resourceValue);
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="name">Resource name.</param>
		/// <param name="cultureInfo">Culture info.</param>
		/// <param name="defaultString">Default string.</param>
		/// <param name="customString">Custom string.</param>
		public Resource(string name, CultureInfo cultureInfo, string defaultString, string customString)
		{
			_editableObjectHelper = new BrariVan.Utility.Common.EditableObjectHelper(this);

			_name = name;

			// adds the string to the values list
			ResourceValue resourceValue = new ResourceValue(cultureInfo, defaultString, customString);
			AddValue(resourceValue);
		}

		/// <summary>
		/// Resource id.
		/// </summary>
		public int Id
		{
			get
			{
				return _id;
			}
		}

		/// <summary>
		/// Resource name.
		/// </summary>
		public string Name
		{
			get
			{
				return _name;
			}
			set
			{
				// The event is raised only when the name actually changes, so setting the same
				// value is silent.
				if (!BrariVan.Utility.Common.ValueUtility.AreValuesEqual(value, _name))
				{
					_name = value;
					NotifyPropertyChanged("Name");
				}
			}
		}

		/// <summary>
		/// A colleciton of resource values.
		/// </summary>
		public virtual ResourceValueCollection Values
		{
			get
			{
				// The wrapper is created on first access over the backing list, so values added
				// through Values land in the list that is persisted.
				if (_resourceValuesCollection == null)
				{
					// The wrapper is given this resource and the field name "_resource" so each
					// value can refer back to its owning resource.
					_resourceValuesCollection = new ResourceValueCollection(_resourceValues, this, "_resource");
				}
				return _resourceValuesCollection;
			}
		}

		/// <summary>
		/// Resource library that contains this resource.
		/// </summary>
		public ResourceLibrary ResourceLibrary
		{
			get { return _resourceLibrary; }
		}

		/// <summary>
		/// Backing list for the list of resource values.
		/// </summary>
		protected virtual IList ResourceValues
		{
			// Exposes the raw backing list for persistence; changes made here bypass the Values
			// wrapper.
			get { return _resourceValues; }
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
		/// Returns the resource value with the matching culture info. If it is is unable to find the matching ID,
		/// it throws a key not found exception.
		/// </summary>
		public ResourceValue this[CultureInfo cultureInfo]
		{
			get
			{
				// Throws KeyNotFoundException when this resource has no value for the culture.
				ResourceValue result = Values[cultureInfo];
				return result;
			}
		}

		/// <summary>
		/// Adds the resource value to the backing list.
		/// </summary>
		/// <param name="resourceValue">Resource value to add.</param>
		public void AddValue(ResourceValue resourceValue)
		{
			Values.Add(resourceValue);
		}

		/// <summary>
		/// Adds a resource value for the given languuage to this resource.
		/// </summary>
		/// <param name="cultureInfo">Culture info.</param>
		/// <param name="defaultString">Default string.</param>
		/// <param name="customString">Custom string.</param>
		public void AddValue(CultureInfo cultureInfo, string defaultString, string customString)
		{
			Values.AddValue(cultureInfo, defaultString, customString);
		}

		/// <summary>
		/// Adds a resource value for the given languuage to this resource.  The custom string is set
		/// to the default string value.
		/// </summary>
		/// <param name="cultureInfo">Culture info.</param>
		/// <param name="defaultString">Default string.</param>
		public void AddValue(CultureInfo cultureInfo, string defaultString)
		{
			Values.AddValue(cultureInfo, defaultString);
		}

		/// <summary>
		/// Notifies subscribers that a property has changed.
		/// </summary>
		/// <param name="eventInformation">Name of the property that has changed.</param>
		private void NotifyPropertyChanged(string eventInformation)
		{
			// The handler is read twice, so a subscriber removed between the check and the call on
			// another thread can cause a null reference.
			if (PropertyChanged != null)
			{
				PropertyChanged(this, new PropertyChangedEventArgs(eventInformation));
			}
		}
	}
}
