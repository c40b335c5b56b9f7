/*
 * Exposes an item's lease details (reference number, expiration date, price) as change-notifying
 * properties whose values live in fields of a separate container object. Each property reads and
 * writes through a MappedFieldHelper tied to one named container field. Setters raise
 * PropertyChanged only when the new value differs from the stored one. Dates are kept in UTC in
 * the container and returned in local time.
 */
using System;
using System.ComponentModel;
using BrariVan.Utility.Common;

namespace BrariVan.Core.BOM.Inventory
{
	[Serializable]
	public class ItemLeaseInfo : INotifyPropertyChanged
	{
		private MappedFieldHelper _referenceNumberHelper;
		private MappedFieldHelper _expirationDateHelper;
		private MappedFieldHelper _priceHelper;

		/// <summary>
		/// Event subscribers are kept out of serialization, so only the three helpers are
		/// serialized with this object.
		/// </summary>
		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;
		public ItemLeaseInfo(object container)
		{
			_referenceNumberHelper = new MappedFieldHelper(container, "_leaseReferenceNumber");
			_expirationDateHelper = new MappedFieldHelper(container, "_leaseExpirationDate");
			_priceHelper = new MappedFieldHelper(container, "_leasePrice");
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
				// Null passes through unchanged; otherwise the stored UTC value is converted to
				// local time, so 08:00 UTC reads as 10:00 in a UTC+2 zone.
				return (_expirationDateHelper.Value == null ? (DateTime?)_expirationDateHelper.Value : ((DateTime?)_expirationDateHelper.Value).Value.ToLocalTime());
			}
			set
			{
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
