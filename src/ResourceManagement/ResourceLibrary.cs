using System;
using System.Collections;
using System.ComponentModel;
using System.Globalization;
using BrariVan.Core.DataAccess;

namespace BrariVan.Core.BOM.ResourceManagement
{
	/// <summary>
	/// A collection of resources.  This object is loaded once per language and contains all
	/// of the resources for the library.
	/// </summary>
	[Serializable]
	[GenerateDAO(false)]
	public class ResourceLibrary : LazyPersistentObject, INotifyPropertyChanged, IEditableObject, IBOMObjectWithId
	{
		private BrariVan.Utility.Common.EditableObjectHelper _editableObjectHelper;

		private LazyLoaderHelper helper;

		private int _id;
		private int _version;
		private string _name;
		private ResourceCollection _resourcesCollection;
		private IList _resources = new ArrayList();

		/// <summary>
		/// Constructor.
		/// </summary>
		public ResourceLibrary()
		{
			_editableObjectHelper = new BrariVan.Utility.Common.EditableObjectHelper(this);
			helper = new LazyLoaderHelper(this);
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="name">Resource library name.</param>
		/// <param name="version">Resource library version.</param>
		public ResourceLibrary(string name, int version)
		{
			// The name and version constructor sets no id, so the library keeps id zero until the
			// persistence layer assigns one.
			_editableObjectHelper = new BrariVan.Utility.Common.EditableObjectHelper(this);
			helper = new LazyLoaderHelper(this);
			_name = name;
			_version = version;
		}

		/// <summary>
		/// Resource library id.
		/// </summary>
		public int Id
		{
			get
			{
				return _id;
			}
		}

		/// <summary>
		/// Resource library version.
		/// </summary>
		public int Version
		{
			get
			{
				return _version;
			}
			set
			{
				// Version change is announced only when the value differs, so repeated sets of the
				// same version raise no event.
				if (!BrariVan.Utility.Common.ValueUtility.AreValuesEqual(value, _version))
				{
					_version = value;
					NotifyPropertyChanged("Version");
				}
			}
		}

		/// <summary>
		/// Resource library name.
		/// </summary>
		public string Name
		{
			get
			{
				return _name;
			}
			set
			{
				if (!BrariVan.Utility.Common.ValueUtility.AreValuesEqual(value, _name))
				{
					_name = value;
					NotifyPropertyChanged("Name");
				}
			}
		}

		/// <summary>
		/// A collection of resources.
		/// </summary>
		public virtual ResourceCollection Resources
		{
			get
			{
				// The lazy loader is asked to fill the backing list before each access, so the
				// resources are loaded on first use rather than with the library.
				helper.LoadCollection("_resources", this);
				// The wrapper is created once over the same backing list, so later loads that fill
				// the list are still seen through it.
				if (_resourcesCollection == null)
				{
					// Passing this library and "_resourceLibrary" lets each resource refer back to
					// the library that owns it.
					_resourcesCollection = new ResourceCollection(_resources, this, "_resourceLibrary");
				}
				return _resourcesCollection;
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
		/// Returns the resource with the matching name. If it is is unable to find the matching ID,
		/// it throws a key not found exception.
		/// </summary>
		public Resource this[string resourceName]
		{
			get
			{
				// Throws KeyNotFoundException when no resource of that name exists in the library;
				// the lookup also triggers the lazy load.
				Resource result = Resources[resourceName];
				return result;
			}
		}

		/// <summary>
		/// Adds the resource to the resource library.
		/// </summary>
		/// <param name="resource">Resource to add to the library.</param>
		public void AddResource(Resource resource)
		{
			// Adding goes through Resources, so the backing list is loaded first and the new
			// resource is attached to this library.
			Resources.Add(resource);
		}

		/// <summary>
		/// Adds a resource with the given information to the resource library.
		/// </summary>
		/// <param name="name">Resource name.</param>
		/// <param name="cultureInfo">Culture info.</param>
		/// <param name="defaultString">Default string value.</param>
		/// <param name="customString">Custom string value.</param>
		public void AddResource(string name, CultureInfo cultureInfo, string defaultString, string customString)
		{
			Resources.AddResource(name, cultureInfo, defaultString, customString);
		}

		/// <summary>
		/// Adds a resource with the given information to the resource library.  The custom string is
		/// set to the default string value.
		/// </summary>
		/// <param name="name">Resource name.</param>
		/// <param name="cultureInfo">Culture info.</param>
		/// <param name="defaultString">Default string value.</param>
		public void AddResource(string name, CultureInfo cultureInfo, string defaultString)
		{
			Resources.AddResource(name, cultureInfo, defaultString);
		}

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
