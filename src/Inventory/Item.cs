/*
 * Represents one inventory item such as a piece of hardware, with serial number, vendors,
 * installation, warranty, notes, source and key value. Vendor and installing user are stored as
 * plain name strings and wrapped in new VendorInfo or TechnicianInfo objects on each read. The
 * dates for installation and warranty expiry are kept in UTC and converted to and from local time
 * in their properties. Grouped views for product, purchase, lease and maintenance data are created
 * on first use and handed this item. The constructor sets up the user-defined field groups over
 * the _misc fields, and Clone copies every stored scalar into a new item.
 */
using System;
using System.Collections;
using System.ComponentModel;

using BrariVan.Core.BOM;
using BrariVan.Core.BOM.Administration;
using BrariVan.Core.DataAccess;
using BrariVan.Utility.Common;

namespace BrariVan.Core.BOM.Inventory
{
	[Serializable]
	[GenerateDAO(true)]
	public class Item : INotifyPropertyChanged, IEditableObject, IClonableBOMObject, IIndexedBOMObject, IBOMObjectWithId, IBOMObject, IIdentifiable<int>
	{
		#region Public Events & Properties

		/// <summary>
		/// Handlers are excluded from serialization because the attribute applies to the event's
		/// hidden field.
		/// </summary>
		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;

		public virtual int Id
		{
			// Item never assigns _id except in Clone, so a new Item reports 0.
			get { return _id; }
		}

		public virtual string SerialNumber
		{
			get { return _serialNumber; }
			set 
			{
                if (!ValueUtility.AreValuesEqual(value, _serialNumber))
				{
					_serialNumber = value;
					NotifyPropertyChanged("SerialNumber");
				}
			}
		}

		public virtual Asset Asset
		{
			// No setter and no assignment in this class; Clone does not copy it, so a cloned item
			// has a null Asset.
			get { return _asset; }
		}

		public virtual VendorInfo LeaseVendor
		{
			// Only the vendor name is stored; each read builds a new VendorInfo, so two reads give
			// different objects with the same name, and a null or empty name reads as null.
			get
			{
				if (string.IsNullOrEmpty(_leaseVendor))
					return null;
				return new VendorInfo(_leaseVendor);
			}
			set
			{
				// Clearing raises an event only if a name was stored, so setting null twice
				// notifies once.
				if (value == null)
				{
					if (!string.IsNullOrEmpty(_leaseVendor))
					{
						_leaseVendor = null;
						NotifyPropertyChanged("LeaseVendor");
					}
				}
				else if (!ValueUtility.AreValuesEqual(value.Name, _leaseVendor))
				{
					_leaseVendor = value.Name;
					NotifyPropertyChanged("LeaseVendor");
				}
			}
		}

		public virtual VendorInfo PurchaseVendor
		{
			// Same name-only storage as LeaseVendor, backed by _purchaseVendor.
			get
			{
				if (string.IsNullOrEmpty(_purchaseVendor))
					return null;
				return new VendorInfo(_purchaseVendor);
			}
			set
			{
				if (value == null)
				{
					if (!string.IsNullOrEmpty(_purchaseVendor))
					{
						_purchaseVendor = null;
						NotifyPropertyChanged("PurchaseVendor");
					}
				}
				else if (!ValueUtility.AreValuesEqual(value.Name, _purchaseVendor))
				{
					_purchaseVendor = value.Name;
					NotifyPropertyChanged("PurchaseVendor");
				}
			}
		}

		public ItemMaintenanceContractInfo MaintenanceContractInfo
		{
			get
			{
				// Created on first read and reused afterwards; the info object receives this item.
				if (_maintenanceContractInfo == null)
				{
					_maintenanceContractInfo = new ItemMaintenanceContractInfo(this);
				}
				return _maintenanceContractInfo;
			}
		}

		public ItemLeaseInfo LeaseInfo
		{
			get
			{
				if (_leaseInfo == null)
				{
					_leaseInfo = new ItemLeaseInfo(this);
				}
				return _leaseInfo;
			}
		}

		public ItemProductInfo ProductInfo
		{
			get
			{
				if (_productInfo == null)
				{
					_productInfo = new ItemProductInfo(this);
				}
				return _productInfo;
			}
		}

		public ItemPurchaseInfo PurchaseInfo
		{
			get
			{
				if (_purchaseInfo == null)
				{
					_purchaseInfo = new ItemPurchaseInfo(this);
				}
				return _purchaseInfo;
			}
		}

		/// <summary>
		/// Built in the constructor and never replaced, so callers always get the same dictionary.
		/// </summary>
		public UserDefinedFieldsDictionary UserDefinedFields
		{
			get { return _userDefinedFields; }
		}

		public virtual DateTime? InstalledDate
		{
			get
			{
				// A null value passes through unchanged; only a stored value is converted from UTC
				// to local time.
				if (!_installedDate.HasValue || _installedDate == null)
				{
					return _installedDate;
				}
				else
				{
					return new DateTime?(_installedDate.Value.ToLocalTime());
				}
			}
			set
			{
                // The incoming local value is compared with the stored value read back in local
                // time, so the setter writes and notifies only when the instant changes.
                if (!ValueUtility.AreValuesEqual(value, InstalledDate))
				{
					// Null is stored as is; a value is converted to UTC, so at UTC+2 setting 10:00
					// local stores 08:00 and reading returns 10:00.
					if (!value.HasValue || value == null)
					{
						_installedDate = value;
					}
					else
					{
						_installedDate = value.Value.ToUniversalTime();
					}
					NotifyPropertyChanged("InstalledDate");
				}
			}
		}

		public virtual TechnicianInfo InstalledUser
		{
			get
			{
				if (string.IsNullOrEmpty(_installedUser))
					return null;
				return new TechnicianInfo(_installedUser);
			}
			set
			{
				// Casting to object forces a reference null check, bypassing any == operator
				// TechnicianInfo might define.
				if ((object)value == null)
				{
					if (!string.IsNullOrEmpty(_installedUser))
					{
						_installedUser = null;
						NotifyPropertyChanged("InstalledUser");
					}
				}
				else if (!ValueUtility.AreValuesEqual(value.Name, _installedUser))
				{
					_installedUser = value.Name;
					NotifyPropertyChanged("InstalledUser");
				}
			}
		}

		public virtual DateTime? WarrantyExpirationDate
		{
			// Stored in UTC like InstalledDate and converted to local time on read.
			get
			{
				if (!_warrantyExpirationDate.HasValue || _warrantyExpirationDate == null)
				{
					return _warrantyExpirationDate;
				}
				else
				{
					return new DateTime?(_warrantyExpirationDate.Value.ToLocalTime());
				}
			}
			set
			{
                // The comparison uses the local-time getter, matching the local value the caller
                // passes in.
                if (!ValueUtility.AreValuesEqual(value, WarrantyExpirationDate))
				{
					if (!value.HasValue || value == null)
					{
						_warrantyExpirationDate = value;
					}
					else
					{
						_warrantyExpirationDate = value.Value.ToUniversalTime();
					}
					NotifyPropertyChanged("WarrantyExpirationDate");
				}
			}
		}

		public virtual string Note
		{
			get { return _note; }
			set
			{
                if (!ValueUtility.AreValuesEqual(value, _note))
				{
					// An empty string is stored as null, so after setting "" the getter returns
					// null.
					_note = (value == string.Empty) ? null : value;
					NotifyPropertyChanged("Note");
				}
			}
		}

		public virtual ItemSource Source
		{
			get { return _source; }
			set
			{
                // The constructor sets ManualEntry, so a new item starts with that source rather
                // than the enum default.
                if (!ValueUtility.AreValuesEqual(value, _source))
				{
					_source = value;
					NotifyPropertyChanged("Source");
				}
			}
		}

		public virtual string KeyValue
		{
			get { return _keyValue; }
			set
			{
                if (!ValueUtility.AreValuesEqual(value, _keyValue))
				{
					_keyValue = value;
					NotifyPropertyChanged("KeyValue");
				}
			}
		}

		#endregion

		#region Protected Properties

		/// <summary>
		/// These protected getters return their backing fields with no conversion and have no
		/// setters, so PurchaseDate, for example, is returned exactly as stored, unlike
		/// InstalledDate.
		/// </summary>
		protected virtual string Product
		{
			get { return _product; }
		}

		protected virtual string PartNumber
		{
			get { return _partNumber; }
		}

		protected virtual string Manufacturer
		{
			get { return _manufacturer; }
		}

		protected virtual string ProductType
		{
			get { return _productType; }
		}

		protected virtual DateTime? PurchaseDate
		{
			get { return _purchaseDate; }
		}

		protected virtual double? PurchasePrice
		{
			get { return _purchasePrice; }
		}

		protected virtual string PurchaseOrderNumber
		{
			get { return _purchaseOrderNumber; }
		}

		protected virtual string LeaseReferenceNumber
		{
			get { return _leaseReferenceNumber; }
		}

		protected virtual DateTime? LeaseExpirationDate
		{
			get { return _leaseExpirationDate; }
		}

		protected virtual double? LeasePrice
		{
			get { return _leasePrice; }
		}

		protected virtual string MaintenanceVendor
		{
			get { return _maintenanceVendor; }
		}

		protected virtual string MaintenanceReferenceNumber
		{
			get { return _maintenanceReferenceNumber; }
		}

		protected virtual DateTime? MaintenanceExpirationDate
		{
			get { return _maintenanceExpirationDate; }
		}

		protected virtual double? MaintenancePrice
		{
			get { return _maintenancePrice; }
		}

		/// <summary>
		/// The four _misc string, date, number and integer fields behind these getters are the ones
		/// the user-defined field helpers are built over.
		/// </summary>
		protected virtual string MiscText1
		{
			get { return _miscText1; }
		}

		protected virtual string MiscText2
		{
			get { return _miscText2; }
		}

		protected virtual DateTime? MiscDate1
		{
			get { return _miscDate1; }
		}

		protected virtual DateTime? MiscDate2
		{
			get { return _miscDate2; }
		}

		protected virtual double? MiscNum1
		{
			get { return _miscNum1; }
		}

		protected virtual int? MiscInt1
		{
			get { return _miscInt1; }
		}

		#endregion

		#region Constructors

		public Item()
		{
			_editableObjectHelper = new EditableObjectHelper(this);

			// Each group is sized to the exact number of helpers added, two for strings and dates
			// and one for doubles and integers.
			_userDefinedStringFields = new MappedFieldHelperCollection(new ArrayList(2), 2);
			// Each helper is given this item and the name of one private _misc field as a string,
			// so those field names must stay in step with these strings.
			_userDefinedStringFields.Add(new UdfMappedFieldHelper(this, "_miscText1"));
			_userDefinedStringFields.Add(new UdfMappedFieldHelper(this, "_miscText2"));

			_userDefinedDateFields = new MappedFieldHelperCollection(new ArrayList(2), 2);
			// Only the date helpers are built with the extra true argument.
			_userDefinedDateFields.Add(new UdfMappedFieldHelper(this, "_miscDate1", true));
			_userDefinedDateFields.Add(new UdfMappedFieldHelper(this, "_miscDate2", true));

			_userDefinedDoubleFields = new MappedFieldHelperCollection(new ArrayList(1), 1);
			_userDefinedDoubleFields.Add(new UdfMappedFieldHelper(this, "_miscNum1"));

			_userDefinedIntegerFields = new MappedFieldHelperCollection(new ArrayList(1), 1);
			_userDefinedIntegerFields.Add(new UdfMappedFieldHelper(this, "_miscInt1"));

			// Keys the four groups by field type so callers reach, for example, the date helpers
			// through UserDefinedFieldType.Date.
			_userDefinedFields = new UserDefinedFieldsDictionary();
			_userDefinedFields.Add(UserDefinedFieldType.String, _userDefinedStringFields);
			_userDefinedFields.Add(UserDefinedFieldType.Date, _userDefinedDateFields);
			_userDefinedFields.Add(UserDefinedFieldType.Double, _userDefinedDoubleFields);
			_userDefinedFields.Add(UserDefinedFieldType.Integer, _userDefinedIntegerFields);

			_source = ItemSource.ManualEntry;
		}

		#endregion

		#region Private Variables

		private EditableObjectHelper _editableObjectHelper;
		private int _id;
		private ItemProductInfo _productInfo;
		private string _manufacturer;
		private string _product;
		private string _partNumber;
		private string _productType;
		private string _serialNumber;
		private Asset _asset;
		private ItemPurchaseInfo _purchaseInfo;
		private DateTime? _purchaseDate;
		private double? _purchasePrice;
		private string _purchaseOrderNumber;
		private string _leaseVendor;
		private string _purchaseVendor;
		private ItemLeaseInfo _leaseInfo;
		private string _leaseReferenceNumber;
		private DateTime? _leaseExpirationDate;
		private double? _leasePrice;
		private DateTime? _installedDate;
		private string _installedUser;
		private DateTime? _warrantyExpirationDate;
		private ItemMaintenanceContractInfo _maintenanceContractInfo;
		private string _maintenanceVendor;
		private string _maintenanceReferenceNumber;
		private DateTime? _maintenanceExpirationDate;
		private double? _maintenancePrice;
		private UserDefinedFieldsDictionary _userDefinedFields;
		private MappedFieldHelperCollection _userDefinedStringFields;
		private MappedFieldHelperCollection _userDefinedDateFields;
		private MappedFieldHelperCollection _userDefinedDoubleFields;
		private MappedFieldHelperCollection _userDefinedIntegerFields;
		private string _miscText1;
		private string _miscText2;
		private DateTime? _miscDate1;
		private DateTime? _miscDate2;
		private double? _miscNum1;
		private int? _miscInt1;
		private string _note;
		private ItemSource _source;
		private string _keyValue;

		#endregion

		#region Public Methods

		/// <summary>
		/// Returns object, so callers cast the result back to Item; defaults to a deep clone
		/// keeping the Id.
		/// </summary>
		public object Clone()
		{
			return Clone(true);
		}

		public object Clone(bool deepClone)
		{
			return Clone(deepClone, false);
		}

		/// <summary>
		/// The new Item's constructor rebuilds the user-defined field helpers against the copy, so
		/// they point at its fields, not the original's. The lazily created info objects and Asset
		/// are not copied. Dates are copied in their stored UTC form, so no time zone conversion
		/// happens.
		/// </summary>
		public object Clone(bool deepClone, bool clearId)
		{
			Item result = new Item();
			if (!clearId)
			{
				result._id = _id;
			}
			result._manufacturer = _manufacturer;
			result._product = _product;
			result._partNumber = _partNumber;
			result._productType = _productType;
			result._serialNumber = _serialNumber;
			result._purchaseDate = _purchaseDate;
			result._purchasePrice = _purchasePrice;
			result._purchaseOrderNumber = _purchaseOrderNumber;
			result._leaseVendor = _leaseVendor;
			result._purchaseVendor = _purchaseVendor;
			result._leaseReferenceNumber = _leaseReferenceNumber;
			result._leaseExpirationDate = _leaseExpirationDate;
			result._leasePrice = _leasePrice;
			result._installedDate = _installedDate;
			result._installedUser = _installedUser;
			result._warrantyExpirationDate = _warrantyExpirationDate;
			result._maintenanceVendor = _maintenanceVendor;
			result._maintenanceReferenceNumber = _maintenanceReferenceNumber;
			result._maintenanceExpirationDate = _maintenanceExpirationDate;
			result._maintenancePrice = _maintenancePrice;
			result._miscText1 = _miscText1;
			result._miscText2 = _miscText2;
			result._miscDate1 = _miscDate1;
			result._miscDate2 = _miscDate2;
			result._miscNum1 = _miscNum1;
			result._miscInt1 = _miscInt1;
			result._note = _note;
			result._source = _source;
			result._keyValue = _keyValue;
			return result;
		}
		/// <summary>
		/// Announces to the parent object that edits have begun.
		/// </summary>
		public void BeginEdit()
		{
			_editableObjectHelper.BeginEdit();
		}

		/// <summary>
		/// Tells the parent object to abandon the editing, and discard uncommitted changes.
		/// </summary>
		public void CancelEdit()
		{
			_editableObjectHelper.CancelEdit();
		}

		/// <summary>
		/// Tells the parent object to commit the editing, and keep the changed values.
		/// </summary>
		public void EndEdit()
		{
			_editableObjectHelper.EndEdit();
		}

		#endregion

		#region Private Methods

		/// <summary>
		/// Skips raising the event when nothing is subscribed.
		/// </summary>
		private void NotifyPropertyChanged(string eventInformation)
		{
			if (PropertyChanged != null)
			{
				PropertyChanged(this, new PropertyChangedEventArgs(eventInformation));
			}
		}

		#endregion
	}
}
