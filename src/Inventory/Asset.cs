/*
 * Defines a persistable inventory asset, two collection wrappers for it, and a lighter AssetInfo
 * view with its own collection. Asset keeps department, department number, location and network as
 * plain strings, and builds fresh info objects from them on each read. Its setters raise
 * PropertyChanged only when the value really changes. Its child collections are wrappers built on
 * demand over backing lists that a lazy loader helper fills by field name. Cloning,
 * IEditableObject support through a helper, and item filtering by source build on those same
 * fields and collections.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using DevExpress.Xpo;

using Iesi.Collections;
using NHibernate;

using BrariVan.Core;
using BrariVan.Core.BOM;
using BrariVan.Core.BOM.Administration;
using BrariVan.Core.BOM.Common;
using BrariVan.Core.BOM.Inventory;
using BrariVan.Core.BOM.Security;
using BrariVan.Core.DataAccess;
using BrariVan.Framework.ErrorHandling;
using BrariVan.Utility.Common;
using BrariVan.Utility.Filter;

namespace BrariVan.Core.BOM.Inventory
{
    /// <summary>
    /// Each public setter first checks ValueUtility.AreValuesEqual against the current value, so
    /// assigning an equal value neither stores it nor raises PropertyChanged.
    /// </summary>
    [Serializable]
	[GenerateDAO(true)]
public class Asset : LockableLazyPersistentObject, INotifyPropertyChanged, IEditableObject, IClonableBOMObject, IIndexedBOMObject
{
	#region Declarations

    /// <summary>
    /// The field: target puts NonSerialized on the event's backing field, so handlers attached to
    /// the event are not serialized with the asset.
    /// </summary>
    [field: NonSerialized]
    public event PropertyChangedEventHandler PropertyChanged;

	/// <summary>
	/// BeginEdit, CancelEdit and EndEdit all forward to this helper, and
	/// GetModifiedGeneralInfoFields reads the OriginalValues it holds.
	/// </summary>
	private EditableObjectHelper _editableObjectHelper;
	private LazyLoaderHelper _helper;

	/// <summary>
	/// These raw lists are the backing stores. The public collection properties wrap them once and
	/// pass the field name to the lazy loader on every read.
	/// </summary>
	private IList _scannedDevices = new ArrayList();
	private IList _items = new ArrayList();
	private IList _audits = new ArrayList();
	private IList _files = new ArrayList();
	private IList _auditQueues = new ArrayList();
	private IList _software = new ArrayList();

	private bool _isScheduledAuditEligible;

	/// <summary>
	/// Id returns this field, and Equals, GetHashCode and ToString all go through Id; Clone with
	/// clearId leaves it at 0.
	/// </summary>
	private int _workstationNum;
	private string _name;
	private string _department = null;
	private string _departmentNumber = null;
	private string _location = null;
	private string _network = null;
	private DateTime? _companyAssetUniqueIdScanDate = null;
	private string _companyAssetUniqueId;
	private string _modem;
	private string _modem_ext;
	/// <summary>
	/// When the file attachment collection is first built, a non-null value here is added to it as
	/// a single FileAttachment.
	/// </summary>
	internal string _graphic;

	private ConstrainedAssetFileAttachmentCollection _fileAttachmentsCollection;
	/// <summary>
	/// SystemProperties reaches this field by the name "_remoteControlEnabled".
	/// IsRemoteControlEnabled reads only the value 1 as true.
	/// </summary>
	private int? _remoteControlEnabled = null;
	private SystemPropertyCollection _systemPropertyCollection;

	private string _identifier;
	private string _description;
	internal User _user;

	protected IList _attachments = new ArrayList();
	
    private AssetTypeInfo _type = null;
	private UserDefinedFieldsDictionary _userDefinedFields;
	private MappedFieldHelperCollection _userDefinedStringFields;
	/// <summary>
	/// The constructor binds these six fields by their string names as the string user-defined
	/// field slots, so renaming a field breaks that binding.
	/// </summary>
	private string _id1;
	private string _id2;
	private string _id3;
	private string _id4;
	private string _id5;
	private string _id6;
	private string _auditId;
	private string _guido;
	private ScannedDeviceCollection _scannedDevicesCollection;
	private ItemCollection _itemsCollection;
	private AuditCollection _auditsCollection;
	private AuditedFileCollection _filesCollection;
	private AuditQueueCollection _auditQueuesCollection;
	private AuditedSoftwareCollection _softwareCollection;
	protected BaseAttachmentCollection _attachmentsCollection;
	private AssetScanProcessingType _assetScanProcessingType;
	private AssetScanProcessingType _barCodeScanProcessingType;
    private BaseOSType _baseOSType;
    private AssetStateType _state;
    private DateTime? _stateDate = null;
    private string _stateSetBy = null;

	#endregion

	#region Constructors

	public Asset()
	{
        _editableObjectHelper = new EditableObjectHelper(this);

		_helper = new LazyLoaderHelper(this);

		// Capacity 6 matches the six helpers added below, in the order _id1 to _id6.
		_userDefinedStringFields = new MappedFieldHelperCollection(new ArrayList(6), 6);
		_userDefinedStringFields.Add(new UdfMappedFieldHelper(this, "_id1"));
		_userDefinedStringFields.Add(new UdfMappedFieldHelper(this, "_id2"));
		_userDefinedStringFields.Add(new UdfMappedFieldHelper(this, "_id3"));
		_userDefinedStringFields.Add(new UdfMappedFieldHelper(this, "_id4"));
		_userDefinedStringFields.Add(new UdfMappedFieldHelper(this, "_id5"));
		_userDefinedStringFields.Add(new UdfMappedFieldHelper(this, "_id6"));

		_userDefinedFields = new UserDefinedFieldsDictionary();
		_userDefinedFields.Add(UserDefinedFieldType.String, _userDefinedStringFields);

        // A new asset starts out eligible, and Clone copies whatever value the source holds.
        _isScheduledAuditEligible = true;
	}

	#endregion

	#region Properties

    public virtual int Id
    {
        get
        {
            return _workstationNum;
        }
    }

	/// <summary>
	/// Falls back to Identifier when the name is null or empty. For example, _name "" with
	/// _identifier "WS-01" gives "WS-01". The setter stores the value as is and raises no event.
	/// </summary>
	public virtual string Name
	{
		get
		{
			if (string.IsNullOrEmpty(_name))
				return _identifier;
			return _name;
		}
		set { _name = value; }
    }

	/// <summary>
	/// Only the department name is stored. Each read builds a new DepartmentInfo, or returns null
	/// when the name is null or empty. Setting null on an already empty value does nothing.
	/// </summary>
	public virtual DepartmentInfo Department
	{
		get
		{
			if (string.IsNullOrEmpty(_department))
				return null;
			return new DepartmentInfo(_department);
		}
		set 
		{ 
			if (value == null)
			{
				if (!string.IsNullOrEmpty(_department))
				{
					_department = null;
					NotifyPropertyChanged("Department");
				}
			}
			else if (!ValueUtility.AreValuesEqual(value.Name, _department))
			{
				_department = value.Name;
				NotifyPropertyChanged("Department");
			}
		}
    }

	/// <summary>
	/// Same pattern as Department, but it stores value.Number instead of a name.
	/// </summary>
	public virtual DepartmentNumberInfo DepartmentNumber
	{
		get
		{
			if (string.IsNullOrEmpty(_departmentNumber))
				return null;
			return new DepartmentNumberInfo(_departmentNumber);
		}
		set 
		{
			if (value == null)
			{
				if (!string.IsNullOrEmpty(_departmentNumber))
				{
					_departmentNumber = null;
					NotifyPropertyChanged("DepartmentNumber");
				}
			}
			else if (!ValueUtility.AreValuesEqual(value.Number, _departmentNumber))
			{
				_departmentNumber = value.Number;
				NotifyPropertyChanged("DepartmentNumber");
			}
		}
    }

	/// <summary>
	/// Same pattern as Department, storing only the location name.
	/// </summary>
	public virtual LocationInfo Location
	{
		get
		{
			if (string.IsNullOrEmpty(_location))
				return null;
			return new LocationInfo(_location);
		}
		set 
		{
			if (value == null)
			{
				if (!string.IsNullOrEmpty(_location))
				{
					_location = null;
					NotifyPropertyChanged("Location");
				}
			} 
			else if (!ValueUtility.AreValuesEqual(value.Name, _location))
			{
				_location = value.Name;
				NotifyPropertyChanged("Location");
			}
		}
    }

	/// <summary>
	/// Same pattern as Department, storing only the network name.
	/// </summary>
	public virtual NetworkInfo Network
	{
		get
		{
			if (string.IsNullOrEmpty(_network))
				return null;
			return new NetworkInfo(_network);
		}
		set 
		{
			if (value == null)
			{
				if (!string.IsNullOrEmpty(_network))
				{
					_network = null;
					NotifyPropertyChanged("Network");
				}
			} 
			else if (!ValueUtility.AreValuesEqual(value.Name, _network))
			{
				_network = value.Name;
				NotifyPropertyChanged("Network");
			}
		}
    }

	/// <summary>
	/// The getter converts the stored value with ToLocalTime. The setter compares the new value
	/// with that converted getter result, not with the raw field.
	/// </summary>
	public DateTime? CompanyAssetUniqueIdScanDate
	{
        get
        {
            if (_companyAssetUniqueIdScanDate.HasValue && _companyAssetUniqueIdScanDate.HasValue)
                return _companyAssetUniqueIdScanDate.Value.ToLocalTime();

            return _companyAssetUniqueIdScanDate;
        }
		set
		{
			if (!ValueUtility.AreValuesEqual(value, CompanyAssetUniqueIdScanDate))
			{
                // Null is stored directly. A real date is turned into its stored form by
                // DataAccess.ToStoredDateTime, using a data access instance opened and disposed
                // just for that call.
                if (!value.HasValue || !value.HasValue)
                    _companyAssetUniqueIdScanDate = value;
                else
                    using (DataAccess.DataAccess dataAccess = DataAccessFactory.GetInstance())
                        _companyAssetUniqueIdScanDate = dataAccess.ToStoredDateTime(DateUtility.ConvertNullableDateTime(value));

				NotifyPropertyChanged("CompanyAssetUniqueIdScanDate");
			}
		}
	}

	public string CompanyAssetUniqueId
	{
		get
		{
			return _companyAssetUniqueId;
		}
		set
		{
			if (!ValueUtility.AreValuesEqual(value, _companyAssetUniqueId))
			{
				_companyAssetUniqueId = value;
				NotifyPropertyChanged("CompanyAssetUniqueId");
			}
		}
    }

	public string ModemNumber
	{
		get
		{
			return _modem;
		}
		set
		{
			if (!ValueUtility.AreValuesEqual(value, _modem))
			{
				_modem = value;
				NotifyPropertyChanged("ModemNumber");
			}
		}
	}

	public string ModemExtension
	{
		get
		{
			return _modem_ext;
		}
		set
		{
			if (!ValueUtility.AreValuesEqual(value, _modem_ext))
			{
				_modem_ext = value;
				NotifyPropertyChanged("ModemExtension");
			}
		}
    }

	public string Description
	{
		get
		{
			return _description;
		}
		set
		{
			if (!ValueUtility.AreValuesEqual(value, _description))
			{
				// An empty string is kept as null, so reading back after setting "" returns null.
				_description = value == string.Empty ? null : value;
				NotifyPropertyChanged("Description");
			}
		}
	}

	/// <summary>
	/// Built on first read with one property, RemoteControlEnabled, which is bound to the
	/// _remoteControlEnabled field by name.
	/// </summary>
	public SystemPropertyCollection SystemProperties
	{
		get
		{
			if (_systemPropertyCollection == null)
			{
				_systemPropertyCollection = new SystemPropertyCollection(new ArrayList());
				_systemPropertyCollection.AddProperty(new SystemProperty(SystemPropertyType.RemoteControlEnabled, this, "_remoteControlEnabled"));
			}

			return _systemPropertyCollection;
		}
	}

	public UserDefinedFieldsDictionary UserDefinedFields
	{
		get
		{ return _userDefinedFields; }
    }

	/// <summary>
	/// Values longer than 40 characters are cut to their first 40. The equality check runs against
	/// the untruncated value, so assigning the same 45-character string again still stores it and
	/// raises Identifier again.
	/// </summary>
	public virtual string Identifier
	{
		get
		{
			return _identifier;
		}
		set
		{
			if (!BrariVan.Utility.Common.ValueUtility.AreValuesEqual(value, _identifier))
			{
				if (value == null)
				{
					_identifier = null;
				}
				else if (value.Length > 40)
				{
					_identifier = value.Substring(0, 40);
				}
				else
				{
					_identifier = value;
				}
				NotifyPropertyChanged("Identifier");
			}
		}
	}

	public virtual User User
	{
		get
		{
			return _user;
		}
		set
		{
			if (!ValueUtility.AreValuesEqual(value, _user))
			{
				_user = value;
				NotifyPropertyChanged("User");
			}
		}
	}
	
	/// <summary>
	/// The getter creates the collection once and seeds it from _graphic. A null assignment clears
	/// the existing collection, or clears _graphic when no collection exists yet. A null assignment
	/// raises no event.
	/// </summary>
	public virtual ConstrainedAssetFileAttachmentCollection FileAttachments
	{
		get
		{
			if (_fileAttachmentsCollection == null)
			{
				_fileAttachmentsCollection = CreateAssetAttachmentCollection();

				if (_graphic != null)
				{
					_fileAttachmentsCollection.Add(new FileAttachment(_graphic));
				}
			}

			return _fileAttachmentsCollection;
		}
		set
		{
			if (value == null)
			{
				if (_fileAttachmentsCollection != null)
				{ 
					_fileAttachmentsCollection.Clear();
                }
                else
                   _graphic = null;
			}
			else
			{
				// A non-null value is copied item by item into this asset's own collection, never
				// adopted as the instance.
				if (_fileAttachmentsCollection == null)
				{
					_fileAttachmentsCollection = CreateAssetAttachmentCollection();
				}
				else if (ReferenceEquals(value, _fileAttachmentsCollection))
				{
					// Returning early matters: clearing the collection and then enumerating the
					// same instance would leave it empty.
					return;
				}
				else
				{ 
					_fileAttachmentsCollection.Clear();
                }
					
				foreach (FileAttachment fa in value)
				{
					_fileAttachmentsCollection.Add(fa);
				}
				NotifyPropertyChanged("FileAttachments");
			}
		}
    }

	/// <summary>
	/// LoadCollection runs on every read; the wrapper is built only once. Unlike the other child
	/// collections, it receives the field name "_parent".
	/// </summary>
	public virtual BaseAttachmentCollection Attachments 
	{
		get 
		{
			_helper.LoadCollection("_attachments", this);

			if (_attachmentsCollection == null)
			{
                _attachmentsCollection = new BaseAttachmentCollection(_attachments, this, "_parent");
			}
			
			return _attachmentsCollection;
		}
    }

	public virtual AssetTypeInfo Type
	{
		get 
		{
			return _type;
		}
		set 
		{
			if (!ValueUtility.AreValuesEqual(value, _type))
			{
				_type = value;
				NotifyPropertyChanged("Type");
			}
		}
	}

	/// <summary>
	/// Same lazy pattern as Attachments, handing the wrapper "_asset" as the field name for the
	/// owner.
	/// </summary>
	public virtual ScannedDeviceCollection ScannedDevices
	{
		get
		{
			_helper.LoadCollection("_scannedDevices", this);

			if (_scannedDevicesCollection == null)
				_scannedDevicesCollection = new ScannedDeviceCollection(_scannedDevices, this, "_asset");

			return _scannedDevicesCollection;
		}
	}

	public virtual ItemCollection Items
	{
		get
		{
			_helper.LoadCollection("_items", this);

			if (_itemsCollection == null)
				_itemsCollection = new ItemCollection(_items, this, "_asset");
			
			return _itemsCollection; 
		}
	}

	public virtual AuditCollection Audits
	{
		get
		{
			_helper.LoadCollection("_audits", this);

			if (_auditsCollection == null)
				_auditsCollection = new AuditCollection(_audits, this, "_asset");

			return _auditsCollection;
		}
	    // Replaces only the wrapper, not _audits, and raises no event. Later reads still call
	    // LoadCollection on _audits but return the assigned wrapper.
	    set
	    {
	        _auditsCollection = value;
	    }
	}

	public virtual AuditedFileCollection Files
	{
		get
		{
			_helper.LoadCollection("_files", this);

			if (_filesCollection == null)
				_filesCollection = new AuditedFileCollection(_files, this, "_asset");

			return _filesCollection;
		}
	}

	public virtual AuditQueueCollection AuditQueues
	{
		get
		{
			_helper.LoadCollection("_auditQueues", this);

			if (_auditQueuesCollection == null)
				_auditQueuesCollection = new AuditQueueCollection(_auditQueues, this, "_asset");

			return _auditQueuesCollection;
		}
	}

	public virtual AuditedSoftwareCollection Software
	{
		get
		{
			_helper.LoadCollection("_software", this);

			if (_softwareCollection == null)
				_softwareCollection = new AuditedSoftwareCollection(_software, this, "_asset");

			return _softwareCollection;
		}
	}

	public virtual AssetScanProcessingType AssetScanProcessingType
	{
		get
		{
			return _assetScanProcessingType;
		}
		set
		{
			if (!ValueUtility.AreValuesEqual(value, _assetScanProcessingType))
			{
			    _assetScanProcessingType = value;
			    NotifyPropertyChanged("AssetScanProcessingType");
			}
		}
	}

	public virtual AssetScanProcessingType BarCodeScanProcessingType
	{
		get
		{
			return _barCodeScanProcessingType;
		}
		set
		{
			if (!ValueUtility.AreValuesEqual(value, _barCodeScanProcessingType))
			{
				_barCodeScanProcessingType = value;
				NotifyPropertyChanged("BarCodeScanProcessingType");
			}
		}
	}

	public BaseOSType BaseOSType
	{
		get 
		{
			return _baseOSType;
		}
		set	
		{
		    if (!ValueUtility.AreValuesEqual(value, _baseOSType))
		    {
		        _baseOSType = value;
                NotifyPropertyChanged("BaseOSType");
            }
		}
	}

    public bool IsScheduledAuditEligible
    {
        get
        {
            return _isScheduledAuditEligible;
        }
        set
        {
            if (!ValueUtility.AreValuesEqual(value, _isScheduledAuditEligible))
            {
                _isScheduledAuditEligible = value;
                NotifyPropertyChanged("IsScheduledAuditEligible");
            }
        }
    }

    public virtual AssetStateType State
    {
        get { return _state; }

        set 
        {
            if (!ValueUtility.AreValuesEqual(value, _state))
            {
                _state = value;
                NotifyPropertyChanged("State");
            }
        }
    }

	/// <summary>
	/// Works the same way as CompanyAssetUniqueIdScanDate: stored through ToStoredDateTime, read
	/// back with ToLocalTime, null kept as is.
	/// </summary>
	public virtual DateTime? StateDate
	{
        get
        {
            if (_stateDate.HasValue)
                return _stateDate.Value.ToLocalTime();

            return _stateDate;
        }
		set
		{
			if (!ValueUtility.AreValuesEqual(value, StateDate))
			{
                if (!value.HasValue || !value.HasValue)
                    _stateDate = value;
                else
                    using (DataAccess.DataAccess dataAccess = DataAccessFactory.GetInstance())
                        _stateDate = dataAccess.ToStoredDateTime(DateUtility.ConvertNullableDateTime(value));

				NotifyPropertyChanged("StateDate");
			}
		}
	}

	/// <summary>
	/// Values longer than 30 characters are cut to their first 30; null is stored as null.
	/// </summary>
	public virtual string StateSetBy
	{
		get
		{
			return _stateSetBy;
		}
		set
		{
			if (!ValueUtility.AreValuesEqual(value, _stateSetBy))
			{
                if (value == null)
                {
                    _stateSetBy = null;
                }
                else
                {
                    _stateSetBy = value.Length > 30 ? value.Substring(0, 30) : value;    
                }
                
                NotifyPropertyChanged("StateSetBy");
			}
		}
	}

    /// <summary>
    /// Setting false always writes Active, so assigning false to an asset in any other non-retired
    /// state still changes its state to Active.
    /// </summary>
    public Boolean IsRetired
    {
        get
        {
            return this.State == AssetStateType.Retired;
        }
        set
        {
            if (value == true)
                this.State = AssetStateType.Retired;
            else
                this.State = AssetStateType.Active;
        }
    }

	#region Private properties

	/// <summary>
	/// These protected getters return the raw fields, without the fallbacks, wrapping or time
	/// conversion of the public properties.
	/// </summary>
	protected virtual int WorkstationNum
	{
        get
        {
            return _workstationNum;
        }
	}

	protected virtual string Modem
	{
		get
		{
			return _modem;
		}
	}
	
	protected virtual string Modem_ext
	{
		get
		{
			return _modem_ext;
		}
	}

	protected virtual string Graphic
	{
		get
		{
			return _graphic;
		}
	}

	protected virtual int? RemoteControlEnabled
	{
		get
		{
			return _remoteControlEnabled;
		}
	}

	protected virtual string Id1
	{
		get
		{
			return _id1;
		}
	}

	protected virtual string Id2
	{
		get
		{
			return _id2;
		}
	}

	protected virtual string Id3
	{
		get
		{
			return _id3;
		}
	}

	protected virtual string Id4
	{
		get
		{
			return _id4;
		}
	}

	protected virtual string Id5
	{
		get
		{
			return _id5;
		}
	}

	protected virtual string Id6
	{
		get
		{
			return _id6;
		}
	}

	protected virtual string AuditId
	{
		get
		{
			return _auditId;
		}
	}

	protected virtual string Guido
	{
		get
		{
			return _guido;
		}
	}

	protected virtual BaseOSType BaseOsType
	{
		get
		{
			return _baseOSType;
		}
	}
	#endregion

	#endregion

	#region Clonability
	/// <summary>
	/// The parameterless form makes a deep clone that keeps the Id.
	/// </summary>
	public object Clone()
	{
        return Clone(true, false);
    }

	public object Clone(bool deepClone)
	{
        return Clone(deepClone, false);
	}

    /// <summary>
    /// Copies scalar fields one by one. The new asset's constructor rebuilds its own UDF helpers
    /// bound to its own _id fields, so UserDefinedFields is not shared. With clearId set,
    /// _workstationNum stays 0.
    /// </summary>
    public object Clone(bool deepClone, bool clearId)
    {
        Asset asset = new Asset();

        if (!clearId)
        {
            asset._workstationNum = _workstationNum;
        }

        asset._name = _name;
        asset._department = _department;
        asset._departmentNumber = _departmentNumber;
        asset._location = _location;
        asset._modem = _modem;
        asset._modem_ext = _modem_ext;
        asset._network = _network;
        asset._remoteControlEnabled = _remoteControlEnabled;

        asset._identifier = _identifier;
        asset._description = _description;        
        asset._type = _type;

        asset._id1 = _id1;
        asset._id2 = _id2;
        asset._id3 = _id3;
        asset._id4 = _id4;
        asset._id5 = _id5;
        asset._id6 = _id6;

        asset._user = _user;

        asset._assetScanProcessingType = _assetScanProcessingType;
        asset._barCodeScanProcessingType = _barCodeScanProcessingType;

        asset._state = _state;
        asset._stateDate = _stateDate;
        asset._stateSetBy = _stateSetBy;
        asset._baseOSType = _baseOSType;
        asset._companyAssetUniqueIdScanDate = _companyAssetUniqueIdScanDate;
        asset._companyAssetUniqueId = _companyAssetUniqueId;
        asset._isScheduledAuditEligible = _isScheduledAuditEligible;

        // Audit queues and file attachments are not copied.
        if (!deepClone)
        {
            // A shallow clone shares both the backing lists and the wrappers with the original, so
            // adding to one asset's Items shows up in the other.
            asset._scannedDevices = _scannedDevices;
            asset._scannedDevicesCollection = _scannedDevicesCollection;

            asset._items = _items;
            asset._itemsCollection = _itemsCollection;

            asset._audits = _audits;
            asset._auditsCollection = _auditsCollection;

            asset._files = _files;
            asset._filesCollection = _filesCollection;

            asset._software = _software;
            asset._softwareCollection = _softwareCollection;

            asset._attachments = _attachments;
            asset._attachmentsCollection = _attachmentsCollection;
        }
        else
        {
            // A deep clone reads each collection through its getter, which triggers loading, then
            // clones each child with the same flags into the new asset's collections.
            if (this.ScannedDevices != null)
            {
                foreach (ScannedDevice scannedDevice in this.ScannedDevices)
                {
                    asset.ScannedDevices.Add((ScannedDevice)scannedDevice.Clone(deepClone, clearId));
                }
            }
            if (this.Items != null)
            {
                foreach (Item item in this.Items)
                {
                    asset.Items.Add((Item)item.Clone(deepClone, clearId));
                }
            }
            if (this.Audits != null)
            {
                foreach (Audit audit in this.Audits)
                {
                    asset.Audits.Add((Audit)audit.Clone(deepClone, clearId));
                }
            }
            if (this.Files != null)
            {
                foreach (AuditedFile file in this.Files)
                {
                    asset.Files.Add((AuditedFile)file.Clone(deepClone, clearId));
                }
            }
            if (this.Software != null)
            {
                foreach (AuditedSoftware s in this.Software)
                {
                    asset.Software.Add((AuditedSoftware)s.Clone(deepClone, clearId));
                }
            }
            if (this.Attachments != null)
            {
                foreach (BaseAttachment attachment in this.Attachments)
                {
                    asset.Attachments.Add(attachment.Clone(deepClone, clearId) as BaseAttachment);
                }
            }
        }

        return asset;
    }
    #endregion

    #region Editability
    /// <summary>
    /// The helper is created in the constructor, so these calls are valid on any instance.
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

    #region Helper methods

    /// <summary>
    /// Compares by Id alone. Two assets still at Id 0, such as unsaved ones or clones made with
    /// clearId, are therefore equal and share a hash code.
    /// </summary>
    public override bool Equals(object obj)
    {
        return obj != null && obj is Asset && this.Id == ((Asset)obj).Id;
    }

    public override int GetHashCode()
    {
        return this.Id.GetHashCode();
    }

    public override string ToString()
    {
        return string.Concat("Asset:", this.Id, ":", this.Identifier);
    }

    /// <summary>
    /// Keeps items whose Source is Audit or ManualEntry, so soft-deleted items and any other source
    /// are left out.
    /// </summary>
    public ItemCollection GetViewableItems()
    {
        List<ItemSource> itemSources = new List<ItemSource>();
        itemSources.Add(ItemSource.Audit);
        itemSources.Add(ItemSource.ManualEntry);

        return GetItems(itemSources);
    }

    public ItemCollection GetDeletedItems()
    {
        List<ItemSource> itemSources = new List<ItemSource>();
        itemSources.Add(ItemSource.SoftDelete);

        return GetItems(itemSources);
    }

    public ItemCollection GetAuditedItems()
    {
        List<ItemSource> itemSources = new List<ItemSource>();
        itemSources.Add(ItemSource.Audit);

        return GetItems(itemSources);
    }

    public ItemCollection GetManualEntryItems()
    {
        List<ItemSource> itemSources = new List<ItemSource>();
        itemSources.Add(ItemSource.ManualEntry);

        return GetItems(itemSources);
    }

    public Boolean IsComputer
    {
        get
        {
            return Type != null && Type.IsComputer;
        }
    }

	/// <summary>
	/// True only when the stored value is 1; null and 0 both read as false. The setter writes only
	/// 1 or 0, never null.
	/// </summary>
	public Boolean IsRemoteControlEnabled
	{
		get
		{
			if (this.SystemProperties != null)
			{
				SystemProperty property = this.SystemProperties.GetProperty(SystemPropertyType.RemoteControlEnabled);

				return (property.Value.GetValueOrDefault() == 1) && property.Value != null;
			}
			else
			{
				return false;
			}
		}
		set
		{
			if (this.SystemProperties != null)
			{
				SystemProperty property = this.SystemProperties.GetProperty(SystemPropertyType.RemoteControlEnabled);

				if (value == true)
				{
					property.Value = 1;
				}
				else
				{
					property.Value = 0;
				}
			}
		}
	}

    /// <summary>
    /// Loads the audits if needed and clears PropertyValues on each one.
    /// </summary>
    public void ResetPropertySnapShots()
    {
        foreach (Audit audit in this.Audits)
        {
            audit.PropertyValues = null;
        }
    }

    /// <summary>
    /// The comparisons use string operators on both sides, so they compare contents. For example,
    /// original location "HQ" and current "Lab" give {"Location": "Lab"}. Values may be null, and
    /// unchanged fields are left out.
    /// </summary>
    public Hashtable GetModifiedGeneralInfoFields()
    {
        Hashtable fields = new Hashtable();

        if (this._department != (string)_editableObjectHelper.OriginalValues["_department"])
        {
            fields.Add("Department", this._department);
        }

        if (this._departmentNumber != (string)_editableObjectHelper.OriginalValues["_departmentNumber"])
        {
            fields.Add("DepartmentNumber", this._departmentNumber);
        }

        if (this._location != (string)_editableObjectHelper.OriginalValues["_location"])
        {
            fields.Add("Location", this._location);
        }

        return fields;
    }

	/// <summary>
	/// The third argument, 1, is the capacity passed to the constrained collection, which matches
	/// the single _graphic seed.
	/// </summary>
	private ConstrainedAssetFileAttachmentCollection CreateAssetAttachmentCollection()
	{
		return new ConstrainedAssetFileAttachmentCollection(this, new ArrayList(), 1);
	}

    /// <summary>
    /// Returns a new collection and never changes Items. A null source list gives an empty result
    /// without loading Items.
    /// </summary>
    private ItemCollection GetItems(List<ItemSource> itemSources)
    {
        ItemCollection returnValue = new ItemCollection();

        if (itemSources == null)
            return returnValue;

        foreach (Item item in this.Items)
        {
            if (itemSources.Contains(item.Source))
            {
                returnValue.Add(item);
            }
        }

        return returnValue;
    }

	/// <summary>
	/// Sends the property name as given, so callers must pass the exact public property name for
	/// bindings to match.
	/// </summary>
	private void NotifyPropertyChanged(String eventInformation)
	{
	    if (PropertyChanged != null)
	        PropertyChanged(this, new PropertyChangedEventArgs(eventInformation));
	}
    #endregion
}

    /// <summary>
    /// Each constructor wraps a BaseAssetCollection built from the same arguments.
    /// </summary>
    [Serializable]
	public class AssetCollection : BindingCollection<Asset>
	{
		#region Constructors
		public AssetCollection()
		{
		}

		public AssetCollection(IList l)
			: base(new BaseAssetCollection(l))
		{
		}

		public AssetCollection(IList l, int maxCapacity)
			: base(new BaseAssetCollection(l, maxCapacity))
		{
		}

		public AssetCollection(IList l, object source, string targetFieldName)
			: base(new BaseAssetCollection(l, source, targetFieldName))
		{
		}
		#endregion
	}

    /// <summary>
    /// Internal list-backed store that AssetCollection wraps; its constructors pass their arguments
    /// to BOMCollection unchanged.
    /// </summary>
    [Serializable]
	internal class BaseAssetCollection : BOMCollection<Asset>
	{
		#region Constructors
		internal BaseAssetCollection()
		{
		}

		internal BaseAssetCollection(IList l)
			: base(l)
		{
		}

		internal BaseAssetCollection(IList l, int maxCapacity)
			: base(l, maxCapacity)
		{
		}

		internal BaseAssetCollection(IList l, object source, string targetFieldName)
			: base(l, source, targetFieldName)
		{
		}
		#endregion
	}

	/// <summary>
	/// Read-mostly view of an asset: Id, Identifier, Name, LockedBy and User. Only Identifier has a
	/// setter; it cuts values to 40 characters like Asset's but raises no event.
	/// </summary>
	[Serializable]
	public class AssetInfo : IClonableBOMObject, IBOMInfoObjectWithId, IComboBoxObject, IAutoCompletable
	{
		#region Declarations

		private int _workstationNum;
		private string _identifier;
		private string _name;
        private string _lockedBy;
		internal User _user;
		#endregion

		#region Constructors
		public AssetInfo()
		{
		}

        /// <summary>
        /// Only the name is set, so Id stays 0 and Equals will match this instance by Name.
        /// </summary>
        public AssetInfo(string name)
        {
            _name = name;
        }
		#endregion

		#region Properties
		public virtual int Id
		{
            get
            {
                return this._workstationNum;
            }
        }

		public virtual string Identifier
		{
			get
			{
				return _identifier;
			}
			set
			{
				if (!BrariVan.Utility.Common.ValueUtility.AreValuesEqual(value, _identifier))
				{
					if (value == null)
					{
						_identifier = null;
					}
					else if (value.Length > 40)
					{
						_identifier = value.Substring(0, 40);
					}
					else
					{
						_identifier = value;
					}
				}
			}
		}

		public virtual string Name
		{
            get
            {
                if (string.IsNullOrEmpty(_name))
                    return _identifier;
                return _name;
            }
        }

        public virtual string LockedBy
        {
            get
            { 
                return _lockedBy;
            }
		}

		public virtual User User
		{
			get
			{
				return _user;
			}
		}

		protected virtual int WorkstationNum
		{
			get
			{
				return _workstationNum;
			}
		}
		#endregion

		#region Helper methods

		#region Clonability
		public object Clone()
		{
            return Clone(true);
        }

		public object Clone(bool deepClone)
		{
            return Clone(deepClone, false);
		}

        /// <summary>
        /// Copies Id unless clearId is set, along with name, identifier and user. LockedBy is not
        /// copied, and deepClone has no effect here.
        /// </summary>
        public object Clone(bool deepClone, bool clearId)
        {
            AssetInfo assetInfo = new AssetInfo();

            if (!clearId)
            {
                assetInfo._workstationNum = _workstationNum;
            }

            assetInfo._name = _name;
            assetInfo._identifier = _identifier;

            assetInfo._user = _user;

            return assetInfo;
        }
		#endregion

		public override string ToString()
		{
			return string.Concat("AssetInfo:", this.Id, ":", this.Name);
		}

		/// <summary>
		/// Uses Id only when both sides are nonzero; otherwise it compares Name, which falls back
		/// to Identifier. For example, Id 5 against Id 0 with the same name counts as equal.
		/// </summary>
		public override Boolean Equals(object obj)
		{
			if (obj == null || !(obj is AssetInfo)) 
				return false;
            
			if (this.Id != 0 && ((AssetInfo)obj).Id != 0)
                return this.Id == ((AssetInfo)obj).Id;
			else
                return this.Name == ((AssetInfo)obj).Name;
		}

		/// <summary>
		/// Returns the same value for every instance, since Equals may match by Id or by Name.
		/// </summary>
		public override int GetHashCode()
		{
			return 0;
        }

		/// <summary>
		/// Only "Name" and "Identifier" are recognized; any other name throws
		/// NotImplementedException.
		/// </summary>
		public string GetPropertyStringValue(string propertyName)
		{
			switch(propertyName)
			{
				case "Name":
					return this.Name;
				case "Identifier":
					return this.Identifier;
			}
            throw new NotImplementedException("Unknown propertyName in AssetInfo.GetFieldStringValue()!");
        }

#endregion
	}

    /// <summary>
    /// Internal list-backed store of AssetInfo objects; its constructors pass their arguments to
    /// BOMCollection unchanged.
    /// </summary>
    [Serializable]
	internal class BaseAssetInfoCollection: BOMCollection<AssetInfo>
	{
		#region Constructors
		internal BaseAssetInfoCollection()
		{
		}

		internal BaseAssetInfoCollection(IList l)
			: base(l)
		{
		}

		internal BaseAssetInfoCollection(IList l, int maxCapacity)
			: base(l, maxCapacity)
		{
		}

		internal BaseAssetInfoCollection(IList l, object source, string targetFieldName)
			: base(l, source, targetFieldName)
		{
		}
		#endregion
	}
}
