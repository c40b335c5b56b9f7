/*
 * Holds one product record whose vendor and maintenance vendor are stored as name strings and
 * returned as new VendorInfo objects built on each read. Setters raise PropertyChanged only when
 * the value differs from the stored one. Name, Manufacturer, Type, PartNumber and Maintenance are
 * protected and read-only, so they change only through their fields, as Clone does. SummaryInfo is
 * created on first read and kept. ProductCollection.Clone copies the collection settings, then
 * adds a clone of each product.
 */
using System;
using System.ComponentModel;
using System.Collections;
using System.Collections.Generic;

using BrariVan.Core.BOM.Administration;
using BrariVan.Utility.Common;
using BrariVan.Utility.Filter;

namespace BrariVan.Core.BOM.Inventory
{
	/// <summary>
	/// Database skeleton for product information.
	/// </summary>
	[Serializable]
	[GenerateDAO(true)]
	public class Product: INotifyPropertyChanged, IEditableObject, IBOMObjectWithId
	{
		#region Private Variables
		private EditableObjectHelper _editableObjectHelper;
		private int _id;
		/// <summary>
		/// Created on first read of SummaryInfo and never copied by Clone, so a clone builds its
		/// own.
		/// </summary>
		private ProductSummaryInfo _summaryInfo;
		private string _name;
		private string _manufacturer;
		private string _type;
		private string _partNumber;
		private string _vendor;
		/// <summary>
		/// Backs both MaintenanceVendor and the protected Maintenance property.
		/// </summary>
		private string _maintenance;
		private double? _price;
		private string _warranty;
		private string _support;
		private string _contact;
		private string _comments;

		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;
		#endregion Private Variables

		#region Constructors
		public Product()
		{
			_editableObjectHelper = new EditableObjectHelper(this);
		}
		#endregion Constructors

		#region Properties
		public virtual int Id
		{
			get { return _id; }
		}

		public ProductSummaryInfo SummaryInfo
		{
			get
			{
				// The summary is built once, bound to this product, and the same instance is
				// returned afterwards.
				if (_summaryInfo == null)
					_summaryInfo = new ProductSummaryInfo(this);

				return _summaryInfo;
			}
		}

		public virtual VendorInfo Vendor
		{
			// A null or empty stored name reads as null; otherwise a new VendorInfo wraps the name
			// on each read.
			get { return string.IsNullOrEmpty(_vendor) ? null : new VendorInfo(_vendor); }
			set
			{
				// Null clears the name, with an event only if a non-empty name was there: a stored
				// "" with null assigned stays "" and raises nothing.
				if (value == null)
				{
					if (!string.IsNullOrEmpty(_vendor))
					{
						_vendor = null;
						NotifyPropertyChanged("Vendor");
					}
				}
				else if (!ValueUtility.AreValuesEqual(value.Name, _vendor))
				{
					// Only the vendor's Name is kept; any other state on the given VendorInfo is
					// dropped.
					_vendor = value.Name;
					NotifyPropertyChanged("Vendor");
				}
			}
		}

		public virtual VendorInfo MaintenanceVendor
		{
			// Follows the same rules as Vendor, using the maintenance name field.
			get { return string.IsNullOrEmpty(_maintenance) ? null : new VendorInfo(_maintenance); }
			set
			{
				if (value == null)
				{
					if (!string.IsNullOrEmpty(_maintenance))
					{
						_maintenance = null;
						NotifyPropertyChanged("MaintenanceVendor");
					}
				}
				else if (!ValueUtility.AreValuesEqual(value.Name, _maintenance))
				{
					_maintenance = value.Name;
					NotifyPropertyChanged("MaintenanceVendor");
				}
			}
		}

		public virtual double? Price
		{
			get { return _price; }
			set
			{
				if (!ValueUtility.AreValuesEqual(value, _price))
				{
					_price = value;
					NotifyPropertyChanged("Price");
				}	
			}
		}

		public virtual string Warranty
		{
			get { return _warranty; }
			set
			{
				if (!ValueUtility.AreValuesEqual(value, _warranty))
				{
					_warranty = value;
					NotifyPropertyChanged("Warranty");
				}
			}
		}

		public virtual string Support
		{
			get { return _support; }
			set
			{
				if (!ValueUtility.AreValuesEqual(value, _support))
				{
					_support = value;
					NotifyPropertyChanged("Support");
				}
			}
		}

		public virtual string Contact
		{
			get { return _contact; }
			set
			{
				if (!ValueUtility.AreValuesEqual(value, _contact))
				{
					_contact = value;
					NotifyPropertyChanged("Contact");	
				}
			}
		}

		public virtual string Comments
		{
			get { return _comments; }
			set
			{
				if (!ValueUtility.AreValuesEqual(value, _comments))
				{
					// Empty text is stored as null, so Comments reads back null after being set to
					// an empty string.
					_comments = value == string.Empty ? null : value;
					NotifyPropertyChanged("Comments");
				}
			}
		}

		protected virtual string Name
		{
			get { return _name; }
		}

		protected virtual string Manufacturer
		{
			get { return _manufacturer; }
		}

		protected virtual string Type
		{
			get { return _type; }
		}

		protected virtual string PartNumber
		{
			get { return _partNumber; }
		}

		/// <summary>
		/// Returns the same string that MaintenanceVendor wraps.
		/// </summary>
		protected virtual string Maintenance
		{
			get { return _maintenance; }
		}
		#endregion Properties

		#region Clonable
		public Product Clone()
		{
			return Clone(true);
		}

		/// <summary>
		/// The deepClone flag is not used, and the id is always kept. The initializer can set
		/// private fields because it runs inside Product. Its constructor gives the copy its own
		/// edit helper and no event subscribers.
		/// </summary>
		public Product Clone(bool deepClone)
		{
			return new Product
			       {
			       	_id = _id,
			       	_name = _name,
			       	_manufacturer = _manufacturer,
			       	_type = _type,
			       	_partNumber = _partNumber,
			       	_vendor = _vendor,
			       	_maintenance = _maintenance,
			       	_price = _price,
			       	_warranty = _warranty,
			       	_support = _support,
			       	_contact = _contact,
			       	_comments = _comments
			       };
		}
		#endregion Clonable

		#region Update methods - notification
		private void NotifyPropertyChanged(String eventInformation)
		{
			if (PropertyChanged != null)
				PropertyChanged(this, new PropertyChangedEventArgs(eventInformation));
		}
		#endregion

		#region IEditableObject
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

		/// <summary>
		/// Exposes the helper's table of saved values directly, not as a copy.
		/// </summary>
		public Hashtable OriginalValues
		{
			get { return _editableObjectHelper.OriginalValues; }
		}
		#endregion IEditableObject
	}


	[Serializable]
	public class ProductCollection : BindingCollection<Product>
	{
		public ProductCollection()
		{}

		public ProductCollection(System.Collections.IList l) : base(new BaseProductCollection(l))
		{}

		public ProductCollection(System.Collections.IList l, int maxCapacity) : base(new BaseProductCollection(l, maxCapacity))
		{}

		public ProductCollection(System.Collections.IList l, object source, string targetFieldName) : base(new BaseProductCollection(l, source, targetFieldName))
		{}

		public ProductCollection Clone()
		{
			return Clone(true);
		}
		public ProductCollection Clone(bool deepClone)
		{
			ProductCollection items = new ProductCollection();

			// The new collection's inner settings are set from this one before any items are
			// added.
			items._bomCollection._maxCapacity = _bomCollection._maxCapacity;
			items._bomCollection._source = _bomCollection._source;
			items._bomCollection._targetFieldName = _bomCollection._targetFieldName;

			// Each product is cloned with its id kept, so the new collection holds separate
			// objects that are equal field by field.
			foreach (Product item in this)
				items.Add(item.Clone(deepClone));

			return items;
		}
	}

	[Serializable]
	internal class BaseProductCollection : BOMCollection<Product>
	{
		internal BaseProductCollection()
		{
		}
		internal BaseProductCollection(System.Collections.IList l) : base(l)
		{
		}
		internal BaseProductCollection(System.Collections.IList l, int maxCapacity) : base(l, maxCapacity)
		{
		}
		internal BaseProductCollection(System.Collections.IList l, object source, string targetFieldName) : base(l, source, targetFieldName)
		{
		}
	}
}
