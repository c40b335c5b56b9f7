/*
 * Holds an item's maintenance-contract details (vendor, reference number, expiration date, price)
 * without storing them itself. Each property reads and writes one named field of the container
 * passed to the constructor, through a MappedFieldHelper. Setters compare the new value with the
 * current one and raise PropertyChanged only on a real change. The vendor is kept as its name
 * alone, and dates are kept as UTC.
 */
using System;
using BrariVan.Core.BOM.Administration;
using System.ComponentModel;
using BrariVan.Utility.Common;

namespace BrariVan.Core.BOM.Inventory
{
	[Serializable]
	public class ItemMaintenanceContractInfo : INotifyPropertyChanged
	{
		private MappedFieldHelper _vendorHelper;
		private MappedFieldHelper _referenceNumberHelper;
		private MappedFieldHelper _expirationDateHelper;
		private MappedFieldHelper _priceHelper;

		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;

		public ItemMaintenanceContractInfo(object container)
		{
			_vendorHelper = new MappedFieldHelper(container, "_maintenanceVendor");
			_referenceNumberHelper = new MappedFieldHelper(container, "_maintenanceReferenceNumber");
			_expirationDateHelper = new MappedFieldHelper(container, "_maintenanceExpirationDate");
			_priceHelper = new MappedFieldHelper(container, "_maintenancePrice");
		}

		public VendorInfo Vendor
		{
			get
			{
				// Only the vendor name is held in the container, so each read builds a fresh
				// VendorInfo from it; a null or empty name yields null.
				if (string.IsNullOrEmpty((string)_vendorHelper.Value))
					return null;
				return new VendorInfo((string)_vendorHelper.Value);
			}
			set
			{
				if (!ValueUtility.AreValuesEqual(value, _vendorHelper.Value))
				{
					// Clearing the vendor stores null; otherwise only its Name is written back.
					if (value == null)
						_vendorHelper.Value = null;
					else
						_vendorHelper.Value = value.Name;
					NotifyPropertyChanged("Vendor");
				}
			}
		}

		public string ReferenceNumber
		{
			get
			{
				return (string)_referenceNumberHelper.Value;
			}
			set
			{
				if (!ValueUtility.AreValuesEqual(value, _referenceNumberHelper.Value))
				{
					_referenceNumberHelper.Value = value;
					NotifyPropertyChanged("ReferenceNumber");
				}
			}
		}

		public DateTime? ExpirationDate
		{
			get
			{
				return (_expirationDateHelper.Value == null ? (DateTime?)_expirationDateHelper.Value : ((DateTime?)_expirationDateHelper.Value).Value.ToLocalTime());
			}
			set
			{
				// The comparison uses the local-time getter, so a value equal to the stored one
				// after conversion raises no event; a non-null value is stored as UTC.
				if (!ValueUtility.AreValuesEqual(value, ExpirationDate))
				{
					if (!value.HasValue || !value.HasValue)
						_expirationDateHelper.Value = value;
					else
						_expirationDateHelper.Value = value.Value.ToUniversalTime();
					NotifyPropertyChanged("ExpirationDate");
				}
			}
		}

		public double? Price
		{
			get
			{
				return (double?)_priceHelper.Value;
			}
			set
			{
				if (!ValueUtility.AreValuesEqual(value, _priceHelper.Value))
				{
					_priceHelper.Value = value;
					NotifyPropertyChanged("Price");
				}
			}
		}

		private void NotifyPropertyChanged(string eventInformation)
		{
			if (PropertyChanged != null)
				PropertyChanged(this, new PropertyChangedEventArgs(eventInformation));
		}
	}
}
