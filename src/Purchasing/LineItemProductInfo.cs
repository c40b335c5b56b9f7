using System;
using System.ComponentModel;
using BrariVan.Utility.Common;

namespace BrariVan.Core.BOM.Purchasing
{
    /// <summary>
    /// Contains information about line item product information.
    /// </summary>
    [Serializable]
    public class LineItemProductInfo : INotifyPropertyChanged
    {
        private MappedFieldHelper _manufacturerHelper;
        private MappedFieldHelper _nameHelper;
        private MappedFieldHelper _partNumberHelper;
        private MappedFieldHelper _typeHelper;

        /// <summary>
        /// Initializes a new instance of the class using the specified container to assist with mapping.
        /// </summary>
        /// <param name="container">Container used to assist with mapping.</param>
        public LineItemProductInfo(object container)
        {
            // Each helper maps to a product field on the container by exact name, so these strings
            // must track the field names of the owning line item.
            _manufacturerHelper = new MappedFieldHelper(container, "_productInformationManufacturer");
            _nameHelper = new MappedFieldHelper(container, "_productInformationProductName");
            _partNumberHelper = new MappedFieldHelper(container, "_productInformationPartNumber");
            _typeHelper = new MappedFieldHelper(container, "_productInformationProductType");
        }

        /// <summary>
        /// Gets or sets the Manufacturer.
        /// </summary>
        public string Manufacturer
        {
            get
            {
                return (string)(_manufacturerHelper.Value);
            }
            set
            {
                // Unchanged values are ignored, so Manufacturer is raised only on a real edit. The
                // same applies to Name, PartNumber and Type.
                if (!ValueUtility.AreValuesEqual(value, _manufacturerHelper.Value))
                {
                    _manufacturerHelper.Value = value;
                    NotifyPropertyChanged("Manufacturer");
                }
            }
        }

        /// <summary>
        /// Gets or sets the Name.
        /// </summary>
        public string Name
        {
            get
            {
                return (string)(_nameHelper.Value);
            }
            set
            {
                if (!ValueUtility.AreValuesEqual(value, _nameHelper.Value))
                {
                    _nameHelper.Value = value;
                    NotifyPropertyChanged("Name");
                }
            }
        }

        /// <summary>
        /// Gets or sets the Part Number.
        /// </summary>
        public string PartNumber
        {
            get
            {
                return (string)(_partNumberHelper.Value);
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

        /// <summary>
        /// Gets or sets the Type.
        /// </summary>
        public string Type
        {
            get
            {
                return (string)(_typeHelper.Value);
            }
            set
            {
                // Type is a plain string here, not a type object. Empty strings are stored as
                // given, unlike Bill To and Ship To.
                if (!ValueUtility.AreValuesEqual(value, _typeHelper.Value))
                {
                    _typeHelper.Value = value;
                    NotifyPropertyChanged("Type");
                }
            }
        }

        /// <summary>
        /// Notifies listeners that a property value has changed.
        /// </summary>
        /// <param name="eventInformation">Event information to send to listeners.</param>
        private void NotifyPropertyChanged(String eventInformation)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(eventInformation));
        }

        /// <summary>
        /// Event raised when a property value is changed.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
    }
}
