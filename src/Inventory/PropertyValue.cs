/*
 * Represents one value of an asset property, tied to its Asset and AssetPropertyDefinition, with
 * change notification and edit transactions handed to helpers. StickyValue pins a value: it
 * records the value in a single sticky-property entry and marks the object Custom and Baseline.
 * UnStickyValue clears that entry and resets both markers. ChangeStatus is worked out on every
 * read from the sticky entries, StatusCode and Source. Clone copies the value fields and either
 * shares or duplicates the sticky entries, and BasePropertyValueCollection supplies internal
 * constructors for collections of these objects.
 */
using System;
using System.Collections;
using System.ComponentModel;
using BrariVan.Core.DataAccess;
using BrariVan.Utility.Common;

namespace BrariVan.Core.BOM.Inventory
{
	/// <summary>
	/// Business object for Property Values
	/// This class allows getting/setting the properties of the Value field.
	/// </summary>
	[Serializable, GenerateDAO(false)]
	public class PropertyValue : LazyPersistentObject, INotifyPropertyChanged, IEditableObject, IClonableBOMObject, IIndexedBOMObject
	{
		#region Fields

		private EditableObjectHelper _editableObjectHelper;
		private LazyLoaderHelper helper;

		#endregion

		#region Declarations

		private int _id;
		private int _auditId;
		private Asset _asset;
		private AssetPropertyDefinition _assetPropertyDefinition;
		private string _value;
		private int? _groupId;
		private PropertyValueSource _source;
		private int? _isCurrent;
		private ChangeStatus _changeStatus;
		private StatusCode _statusCode;
		private StickyPropertyCollection _stickyPropertiesCollection;
		#endregion

		#region Public Property Declarations
		#region Property Definitions

		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;
		#endregion

		#endregion

		#region Constructors
		/// <summary>
		/// Both helpers are created here, and the other constructor chains to this one, so the edit
		/// and loader helpers always exist.
		/// </summary>
		public PropertyValue()
		{
			_editableObjectHelper = new EditableObjectHelper(this);
			helper = new LazyLoaderHelper(this);
		}

		/// <summary>
		/// The id can only be assigned here or by Clone, because the Id property has no setter.
		/// </summary>
		public PropertyValue(int id)
			: this()
		{
			this._id = id;
		}

		#endregion

		#region Public Properties
		/// <summary>
		/// The ID for this object
		/// </summary>		
		public virtual int Id
		{
			get { return _id; }
		}

		public int AuditId
		{
			get { return _auditId; }
			set { _auditId = value; }
		}

		/// <summary>
		/// Defaults to 0 rather than null, so a new value reports parent 0 until one is assigned.
		/// </summary>
		private int? _parentId = 0;
		public virtual int? ParentId
		{
			get { return _parentId; }
			set
			{
				if (!ValueUtility.AreValuesEqual(value, _parentId))
				{
					_parentId = value;
					NotifyPropertyChanged("ParentId");
				}
			}
		}

		public virtual Asset Asset
		{
			get { return _asset; }
			set { _asset = value; }
		}


		public virtual AssetPropertyDefinition AssetPropertyDefinition
		{
			get { return _assetPropertyDefinition; }
			set
			{
				if (!ValueUtility.AreValuesEqual(value, _assetPropertyDefinition))
				{
					_assetPropertyDefinition = value;
					NotifyPropertyChanged("AssetPropertyDefinition");
				}
			}
		}


		public virtual string Value
		{
			get { return _value; }
			set
			{
				if (!ValueUtility.AreValuesEqual(value, _value))
				{
					_value = value;
					NotifyPropertyChanged("Value");
				}
			}
		}

		public virtual int? GroupId
		{
			get { return _groupId; }
			set
			{
				if (!ValueUtility.AreValuesEqual(value, _groupId))
				{
					_groupId = value;
					NotifyPropertyChanged("GroupId");
				}
			}
		}

		public virtual PropertyValueSource Source
		{
			get { return _source; }
			set
			{
				if (!ValueUtility.AreValuesEqual(value, _source))
				{
					_source = value;
					NotifyPropertyChanged("Source");
				}
			}
		}

		public virtual int? IsCurrent
		{
			get { return _isCurrent; }
			set
			{
				if (!ValueUtility.AreValuesEqual(value, _isCurrent))
				{
					_isCurrent = value;
					NotifyPropertyChanged("IsCurrent");
				}
			}
		}
		public virtual StatusCode StatusCode
		{
			get { return _statusCode; }
			set
			{
				if (!ValueUtility.AreValuesEqual(value, _statusCode))
				{
					_statusCode = value;
					NotifyPropertyChanged("StatusCode");
				}
			}
		}
		
		public int SystemAssetTypeId
		{
			// Reads through AssetPropertyDefinition and its ComponentDefinition, so both must be
			// set before this is called.
			get { return AssetPropertyDefinition.ComponentDefinition.SystemAssetTypeId; }
		}
		public ChangeStatus ChangeStatus
		{
			get
			{
				// Order matters: any sticky entry makes the value Manual whatever its status, and
				// only after that is StatusCode examined. After StickyValue the status is Baseline
				// but the result is Manual. After UnStickyValue with an empty collection the
				// result is None. Baseline without sticky entries falls through to the last branch
				// and also reads as None. Each result is also stored in _changeStatus.
				if (StickyProperties.Count > 0)
				{
					_changeStatus = ChangeStatus.Manual;
				}
				else if (StatusCode == StatusCode.UnModified && Source == PropertyValueSource.None)
				{
					_changeStatus = ChangeStatus.None;
				}
				else if (StatusCode == StatusCode.Added)
				{
					_changeStatus = ChangeStatus.Added;
				}
				else if (StatusCode == StatusCode.Removed)
				{
					_changeStatus = ChangeStatus.Deleted;
				}
				else if (StatusCode == StatusCode.Modified)
				{
					_changeStatus = ChangeStatus.Modified;
				}
				else
				{
					_changeStatus = ChangeStatus.None;
				}
				return _changeStatus;
			}
		}

		private IList _stickyProperties = new ArrayList();
		public virtual StickyPropertyCollection StickyProperties
		{
			get
			{
				// Built on first access around the _stickyProperties list, with this object as
				// source and _propertyValue as the target field name.
				if (_stickyPropertiesCollection == null)
					_stickyPropertiesCollection = new StickyPropertyCollection(_stickyProperties, this, "_propertyValue");
				return _stickyPropertiesCollection;
			}
		}
		#endregion
	
		#region Public Methods
		/// <summary>
		/// Sticks a value into a field. Updates the Value property also. 
		/// This function marks the status as baseline because it is to be
		/// applied to the AssetAuditPropertyValue and AssetBaselinePropertyValue
		/// tables.
		/// </summary>
		/// <param name="newValue">New value to place on the field.</param>
		/// <param name="keyValue">sticky property key</param>
		public virtual void StickyValue(string newValue, PropertyValue keyValue)
		{
			// Set through the properties so that listeners are notified of both changes.
			Source = PropertyValueSource.Custom;
			this.StatusCode = StatusCode.Baseline;

			// Check to see if we already have a StickyProperties object 
			// If not then create one, else update the existing one
			StickyProperty item;
			// Only one sticky entry is kept: the first existing entry is reused and overwritten;
			// otherwise a new one is added.
			if (StickyProperties.Count == 0)
				item = StickyProperties.AddNew();
			else
				item = StickyProperties[0];

			// Set the properties of the StickyProperties table
			item.PropertyValue = this;

			// Without a key value, the key fields of a reused entry keep their earlier contents.
			if (keyValue != null)
			{
				item.KeyComponentValue = keyValue.Value;
				item.KeyPropertyValue = keyValue;
				item.KeyAssetPropertyDefinition = keyValue.AssetPropertyDefinition;
			}

			item.AssetPropertyDefinition = AssetPropertyDefinition;
			item.Asset = Asset;
			item.Value = newValue;

			// Set the value of this field
			Value = newValue;
		}


		public virtual void UnStickyValue()
		{
			// With the sticky entries removed, ChangeStatus falls back to StatusCode and Source,
			// which are reset next.
			StickyProperties.Clear();

			this.StatusCode = StatusCode.UnModified;
			Source = PropertyValueSource.None;
		}

		public object Clone()
		{
			return Clone(true, false);
		}

		public object Clone(bool deepClone)
		{
			return Clone(deepClone, false);
		}

		/// <summary>
		/// Copies the id (unless clearId is set), value, group, source, current flag, definition
		/// and session; asset, parent, audit id and status code are left at their defaults. A
		/// shallow clone shares the sticky list and collection with the original, so changes to
		/// either show in both. A deep clone fills its own collection with clones of each entry.
		/// </summary>
		public object Clone(bool deepClone, bool clearId)
		{
			PropertyValue clone = new PropertyValue();
			if (!clearId)
				clone._id = this._id;
			clone._value = _value;
			clone._groupId = _groupId;
			clone._source = _source;
			clone._isCurrent = _isCurrent;
			clone._assetPropertyDefinition = _assetPropertyDefinition;
			clone._session = _session;//Duplicating session is necessary, so lazy loading properties works.
			if (!deepClone)
			{
				clone._stickyProperties = _stickyProperties;
				clone._stickyPropertiesCollection = _stickyPropertiesCollection;
			}
			else
			{
				if (this.StickyProperties != null)
					foreach (StickyProperty item in this.StickyProperties)
						clone.StickyProperties.Add(item.Clone(deepClone, clearId));
			}
			return clone;
		}
		#endregion

		#region IEditableObject Members

		/// <summary>
		/// Edit transactions are handed to the EditableObjectHelper made in the constructor.
		/// </summary>
		public void BeginEdit()
		{
			_editableObjectHelper.BeginEdit();
		}

		public void CancelEdit()
		{
			_editableObjectHelper.CancelEdit();
		}

		public void EndEdit()
		{
			_editableObjectHelper.EndEdit();
		}

		#endregion

		#region Helper Methods

		private void NotifyPropertyChanged(string eventInformation)
		{
			if (PropertyChanged != null)
				PropertyChanged(this, new PropertyChangedEventArgs(eventInformation));
		}
		#endregion

	}

	/// <summary>
	/// Adds no members; its internal constructors pass the list, capacity, or source and target
	/// field name straight to BOMCollection.
	/// </summary>
	[Serializable]
	class BasePropertyValueCollection : BOMCollection<PropertyValue>
	{
		internal BasePropertyValueCollection()
			: base()
		{
		}

		internal BasePropertyValueCollection(IList l)
			: base(l)
		{
		}

		internal BasePropertyValueCollection(IList l, int maxCapacity)
			: base(l, maxCapacity)
		{
		}

		internal BasePropertyValueCollection(IList l, object source, string targetFieldName)
			: base(l, source, targetFieldName)
		{
		}
	}
}
