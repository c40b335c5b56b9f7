/*
 * Reads and writes a container object's purchase order number and date through fields reached by
 * name, and raises PropertyChanged only when a value actually changes. The date is stored in the
 * container as UTC and read back in local time, so callers work in local time throughout.
 */
using System;
using System.ComponentModel;

using BrariVan.Utility.Common;

namespace BrariVan.Core.BOM.SoftwareLicensing
{
	[Serializable]
	public class PurchaseInformation : INotifyPropertyChanged
	{
		private MappedFieldHelper _purchaseOrderNumberHelper;
		private MappedFieldHelper _purchaseOrderDateHelper;
		
		/// <summary>
		/// Handlers are not serialized with the object.
		/// </summary>
		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;
		
		public PurchaseInformation(object container)
		{
			// These names must match fields on the container.
			_purchaseOrderNumberHelper = new MappedFieldHelper(container, "_purchaseInformationPurchaseOrderNumber");
			_purchaseOrderDateHelper = new MappedFieldHelper(container, "_purchaseInformationPurchaseOrderDate");
		}

		public string PurchaseOrderNumber
		{
			get
			{
				// The explicit cast throws if the mapped field holds anything other than a string
				// or null.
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
		
		public DateTime? PurchaseOrderDate
		{
			get
			{
				// A null stored date is returned as null; otherwise the stored UTC value is
				// shifted to local time.
				if (_purchaseOrderDateHelper.Value == null || _purchaseOrderDateHelper.Value as DateTime? == null)
				{
					return (DateTime?)_purchaseOrderDateHelper.Value;
				}
				
				return ((DateTime?)_purchaseOrderDateHelper.Value).Value.ToLocalTime();
			}
			
			set
			{
				// The new local value is compared with the stored UTC value read back in local time,
				// so an equal instant does not count as a change.
				if (!ValueUtility.AreValuesEqual(value, PurchaseOrderDate))
				{
					// Null clears the field; any other value is stored in UTC, so the getter's
					// local conversion gives back the same instant.
					if (value == null || !value.HasValue)
					{
						_purchaseOrderDateHelper.Value = value;
					}
					else
					{
						_purchaseOrderDateHelper.Value = value.Value.ToUniversalTime();
					}
					
					NotifyPropertyChanged("PurchaseOrderDate");
				}
			}
		}
		
		private void NotifyPropertyChanged(string eventInformation)
		{
			if (PropertyChanged != null)
			{
				PropertyChanged(this, new PropertyChangedEventArgs(eventInformation));
			}
		}
	}
}
