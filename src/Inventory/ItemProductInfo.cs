/*
 * Presents an item's product details (manufacturer, product, part number and product type) as
 * string properties whose values live in fields of a container object rather than in this class.
 * Each property goes through its own MappedFieldHelper tied to one container field name. Setters
 * raise PropertyChanged with the property's name only when the new string differs from the stored
 * one.
 */
using System;
using System.ComponentModel;
using BrariVan.Utility.Common;

namespace BrariVan.Core.BOM.Inventory
{
	[Serializable]
	public class ItemProductInfo : INotifyPropertyChanged
	{
		private MappedFieldHelper _manufacturerHelper;
		private MappedFieldHelper _productHelper;
		private MappedFieldHelper _partNumberHelper;
		private MappedFieldHelper _productTypeHelper;

		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;
		public ItemProductInfo(object container)
		{
			// The strings passed here name the container fields that each helper reads and writes.
			_manufacturerHelper = new MappedFieldHelper(container, "_manufacturer");
			_productHelper = new MappedFieldHelper(container, "_product");
			_partNumberHelper = new MappedFieldHelper(container, "_partNumber");
			_productTypeHelper = new MappedFieldHelper(container, "_productType");
		}

		public string Manufacturer
		{
			get
			{
				return (string)_manufacturerHelper.Value;
			}
			set
			{
				if (!ValueUtility.AreValuesEqual(value, _manufacturerHelper.Value))
				{
					_manufacturerHelper.Value = value;
					NotifyPropertyChanged("Manufacturer");
				}
			}
		}

		public string Product
		{
			get
			{
				return (string)_productHelper.Value;
			}
			set
			{
				if (!ValueUtility.AreValuesEqual(value, _productHelper.Value))
				{
					_productHelper.Value = value;
					NotifyPropertyChanged("Product");
				}
			}
		}

		public string PartNumber
		{
			get
			{
				return (string)_partNumberHelper.Value;
			}
			set
			{
				if (!ValueUtility.AreValuesEqual(value, _partNumberHelper.Value))
				{
					_partNumberHelper.Value = value;
					NotifyPropertyChanged("PartNumber");
				}
			}
		}

		public string ProductType
		{
			get
			{
				return (string)_productTypeHelper.Value;
			}
			set
			{
				if (!ValueUtility.AreValuesEqual(value, _productTypeHelper.Value))
				{
					_productTypeHelper.Value = value;
					NotifyPropertyChanged("ProductType");
				}
			}
		}

		/// <summary>
		/// Returns ProductType unchanged and raises no notification of its own, so a ProductType
		/// change does not announce this property.
		/// </summary>
		public string LocalizedProductType
		{
			get { return ProductType; }
		}

		private void NotifyPropertyChanged(string eventInformation)
		{
			if (PropertyChanged != null)
				PropertyChanged(this, new PropertyChangedEventArgs(eventInformation));
		}
	}
}
