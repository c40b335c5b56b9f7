using System;
using System.Collections.Generic;
using System.Globalization;
using System.ComponentModel;
using System.Collections;

namespace BrariVan.Core.BOM.ResourceManagement
{
	/// <summary>
	/// A class for holding resource values.
	/// </summary>
	[Serializable]
	[GenerateDAO(false)]
	public class ResourceSet : INotifyPropertyChanged, IBOMObject
	{
		private ResourceSetIdentifier _identifier;
		private string _resourceLibraryName;
		private int _version;

		//used for loading/saving values to the db
		private IList _resourceSetValues;

		//dictionary of resource set values, built from the backing list of resource set values
		[NonSerialized]
		private ResourceSetValueDictionary _resourceSetValueDictionary;

		/// <summary>
		/// Constructor.
		/// </summary>
		public ResourceSet()
		{
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="resourceLibraryId">Resource library id.</param>
		/// <param name="cultureName">Culture name.</param>
		/// <param name="resourceLibraryName">Resource library name.</param>
		/// <param name="version">Resource library version.</param>
		public ResourceSet(int resourceLibraryId, string cultureName, string resourceLibraryName, int version)
		{
			_identifier = new ResourceSetIdentifier(resourceLibraryId, cultureName);
			_resourceLibraryName = resourceLibraryName;
			_version = version;
		}

		/// <summary>
		/// Resource Library ID.
		/// </summary>
		public int ResourceLibraryId
		{
			get
			{
				// A set with no identifier reports library id -1, which lets callers tell it apart
				// from a loaded set.
				if (_identifier == null)
				{
					return -1;
				}

				return _identifier.ResourceLibraryId;
			}
		}

		/// <summary>
		/// Culture info.
		/// </summary>
		public CultureInfo CultureInfo
		{
			get
			{
				if (_identifier == null)
				{
					return null;
				}

				// A new CultureInfo is built on every read, so an unknown culture name throws each
				// time and repeated reads give distinct objects.
				return new CultureInfo(_identifier.CultureName);
			}
		}

		/// <summary>
		/// Culture name.
		/// </summary>
		public string CultureName
		{
			get
			{
				if (_identifier == null)
				{
					return null;
				}

				return _identifier.CultureName;
			}
		}

		/// <summary>
		/// Resource library name.
		/// </summary>
		public string ResourceLibraryName
		{
			get
			{
				return _resourceLibraryName;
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
		}

		/// <summary>
		/// Dictionary of resource set values.
		/// </summary>
		public ResourceSetValueDictionary Values
		{
			get
			{
				// The dictionary is built once from the persisted list and is not serialized, so
				// it is rebuilt on first access after deserialization.
				if (_resourceSetValueDictionary == null)
				{
					_resourceSetValueDictionary = new ResourceSetValueDictionary();
					if (_resourceSetValues != null)
					{
						foreach (ResourceSetValue value in _resourceSetValues)
						{
							// Values are keyed by resource name; two persisted values with the
							// same name make the build fail, assuming the dictionary rejects
							// duplicate keys like the usual dictionary types.
							_resourceSetValueDictionary.Add(value.ResourceName, value);
						}
					}
				}
				return _resourceSetValueDictionary;
			}
		}

		/// <summary>
		/// Adds the resource set value to this collection.  This does not alter the underlying persitent object.
		/// </summary>
		/// <param name="value">Item to add.</param>
		public void Add(ResourceSetValue value)
		{
			// A null value is ignored, so Add never fails on null input.
			if (value != null)
			{
				// Only the in-memory dictionary is changed, so the added value is not written to
				// the persisted list.
				Values.Add(value.ResourceName, value);
			}
		}

		/// <summary>
		/// Lookup the resource name in the dictionary of strings to returned the language corrected string value.
		/// </summary>
		public string this[string name]
		{
			get
			{
				// Reads the resolved string for the set's language; the lookup fails for an
				// unknown name.
				ResourceSetValue rsv = Values[name];
				return rsv.StringValue;
			}
			set
			{
				ResourceSetValue rsv = Values[name];
				// Only the resolved string is changed; the default and custom strings kept on the
				// value stay as they were.
				rsv.StringValue = value;
			}
		}

		/// <summary>
		/// Lookup the resource name in the dictionary of resource set values and returns the ResourceSetValue.
		/// </summary>
		/// <param name="name">Resource name.</param>
		/// <returns>ResourceSetValue for the resource name.</returns>
		public ResourceSetValue GetResourceSetValue(string name)
		{
			ResourceSetValue rsv = Values[name];
			return rsv;
		}

		/// <summary>
		/// Resource set identifier.
		/// </summary>
		protected virtual ResourceSetIdentifier Identifier
		{
			get { return _identifier; }
		}

		/// <summary>
		/// Backing list of resource set values.
		/// </summary>
		protected virtual IList ResourceSetValues
		{
			get { return _resourceSetValues; }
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
