/*
 * Presents a product's name, manufacturer, type and part number as bindable properties whose
 * values live in named fields of a container object. Each field is reached through its own
 * MappedFieldHelper. Setters write through the helper and raise PropertyChanged only when the new
 * value differs from the stored one. The type is kept in the container as a plain name string and
 * turned into a ProductTypeInfo on each read.
 */
using System;
using System.ComponentModel;
using BrariVan.Utility.Common;

namespace BrariVan.Core.BOM.Inventory
{
    [Serializable]
    public class ProductSummaryInfo : INotifyPropertyChanged
    {
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// All four helpers are bound to the same container, which must hold fields named _name,
        /// _manufacturer, _type and _partNumber.
        /// </summary>
        public ProductSummaryInfo(object container)
        {
            _nameHelper = new MappedFieldHelper(container, "_name");
            _manufacturerHelper = new MappedFieldHelper(container, "_manufacturer");
            _typeHelper = new MappedFieldHelper(container, "_type");
            _partNumberHelper = new MappedFieldHelper(container, "_partNumber");
        }

        #region Public Properties

        public string Name
        {
            get { return (string)_nameHelper.Value; }
            set
            {
                if (!ValueUtility.AreValuesEqual(value, _nameHelper.Value))
                {
                    _nameHelper.Value = value;
                    NotifyPropertyChanged("Name");
                }
            }
        }

        public string Manufacturer
        {
            get { return (string)_manufacturerHelper.Value; }
            set
            {
                if (!ValueUtility.AreValuesEqual(value, _manufacturerHelper.Value))
                {
                    _manufacturerHelper.Value = value;
                    NotifyPropertyChanged("Manufacturer");
                }
            }
        }

        public ProductTypeInfo Type
        {
            get
            {
                ProductTypeInfo productType = null;

                // The stored value must be a string or null. A null or empty name reads back as no
                // type, and any other read returns a new ProductTypeInfo.
                string typeName = (string)_typeHelper.Value;

                if (string.IsNullOrEmpty(typeName) == false)
                {
                    productType = new ProductTypeInfo(typeName);
                }
                return productType;
            }
            set
            {
                if (ValueUtility.AreValuesEqual(value, _typeHelper.Value) == false)
                {
                    // Only the Name of the given type is written back, so the container holds the
                    // name string, not the info object.
                    if (value == null)
                    {
                        _typeHelper.Value = null;
                    }
                    else
                    {
                        _typeHelper.Value = value.Name;
                    }

                    NotifyPropertyChanged("Type");
                }
            }
        }

        public string PartNumber
        {
            get { return (string)_partNumberHelper.Value; }
            set
            {
                if (!ValueUtility.AreValuesEqual(value, _partNumberHelper.Value))
                {
                    _partNumberHelper.Value = value;
                    NotifyPropertyChanged("PartNumber");
                }
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Skips raising the event when no handler is attached.
        /// </summary>
        private void NotifyPropertyChanged(string eventInformation)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(eventInformation));
        }

        #endregion

        #region Private Fields

        private MappedFieldHelper _nameHelper;
        private MappedFieldHelper _manufacturerHelper;
        private MappedFieldHelper _typeHelper;
        private MappedFieldHelper _partNumberHelper;

        #endregion
    }
}
