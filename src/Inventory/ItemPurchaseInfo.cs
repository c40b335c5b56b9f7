/*
 * Wraps an item's purchase details (date, price and purchase order number) as change-notifying
 * properties. Their values are stored in fields of a container object and reached through one
 * MappedFieldHelper per field. The date is held as UTC in the container and converted to local
 * time on reads, and setters notify only on real changes.
 */
using System;
using System.ComponentModel;
using BrariVan.Utility.Common;

namespace BrariVan.Core.BOM.Inventory
{
	[Serializable]
	public class ItemPurchaseInfo : INotifyPropertyChanged
	{
		private MappedFieldHelper _dateHelper;
		private MappedFieldHelper _priceHelper;
		private MappedFieldHelper _purchaseOrderNumberHelper;

		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;
		public ItemPurchaseInfo(object container)
		{
			_dateHelper = new MappedFieldHelper(container, "_purchaseDate");
			_priceHelper = new MappedFieldHelper(container, "_purchasePrice");
			_purchaseOrderNumberHelper = new MappedFieldHelper(container, "_purchaseOrderNumber");
		}

		public DateTime? Date
		{
			get
			{
				// A null date stays null; a stored value is converted from UTC to local time
				// before it is returned.
				return (_dateHelper.Value == null ? (DateTime?)_dateHelper.Value : ((DateTime?)_dateHelper.Value).Value.ToLocalTime());
			}
			set
			{
				if (!ValueUtility.AreValuesEqual(value, Date))
				{
					// A missing date is stored as null; a present one is converted to UTC first,
					// so the getter can convert it back.
					if (!value.HasValue || !value.HasValue)
						_dateHelper.Value = value;
					else
						_dateHelper.Value = value.Value.ToUniversalTime();
					NotifyPropertyChanged("Date");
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

		public string PurchaseOrderNumber
		{
			get
			{
				return (string)_purchaseOrderNumberHelper.Value;
			}
			set
			{
				if (!ValueUtility.AreValuesEqual(value, _purchaseOrderNumberHelper.Value))
				{
					_purchaseOrderNumberHelper.Value = value;
					NotifyPropertyChanged("PurchaseOrderNumber");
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
