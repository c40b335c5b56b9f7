using System;
using System.ComponentModel;
using BrariVan.Utility.Common;

namespace BrariVan.Core.BOM.Purchasing
{
    /// <summary>
    /// Contains information about a Purchase Orders's shipping information.
    /// </summary>
    [Serializable]
    public class PurchaseOrderShippingInfo : INotifyPropertyChanged
    {
        private MappedFieldHelper _commentHelper;
        private MappedFieldHelper _shipToHelper;

        /// <summary>
        /// Initializes a new instance of the class using the specified container.
        /// </summary>
        /// <param name="container">Container used to assist with mapping.</param>
        public PurchaseOrderShippingInfo(object container)
        {
            // The field names must match fields on the container; the values live there, not here.
            _commentHelper = new MappedFieldHelper(container, "_shippingInformationComment");
            _shipToHelper = new MappedFieldHelper(container, "_shippingInformationShipTo");
        }

        /// <summary>
        /// Gets or sets the Comment.
        /// </summary>
        public string Comment
        {
            get
            {
                return (string)(_commentHelper.Value);
            }
            set
            {
                if (!ValueUtility.AreValuesEqual(value, _commentHelper.Value))
                {
                    _commentHelper.Value = value;
                    NotifyPropertyChanged("Comment");
                }
            }
        }

        /// <summary>
        /// Gets or sets the Ship To.
        /// </summary>
        public string ShipTo
        {
            get
            {
                return (string)(_shipToHelper.Value);
            }
            set
            {
                if (!ValueUtility.AreValuesEqual(value, _shipToHelper.Value))
                {
                    // An empty Ship To is stored as null, as with Bill To, so clearing the text
                    // field leaves no empty string behind. Comment has no such rule and keeps ""
                    // as given.
                    _shipToHelper.Value = (value == string.Empty) ? null : value;
                    NotifyPropertyChanged("ShipTo");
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
