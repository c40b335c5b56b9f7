using System;
using System.ComponentModel;
using BrariVan.Utility.Common;

namespace BrariVan.Core.BOM.Purchasing
{
    /// <summary>
    /// Contains information about a Purchase Orders's vendor information.
    /// </summary>
    [Serializable]
    public class PurchaseOrderVendorInfo : INotifyPropertyChanged
    {
        private MappedFieldHelper _vendorHelper;
        private MappedFieldHelper _contactHelper;
        private AddressContact _addressContact;
        private PhoneContact _phoneContact;
        private FaxContact _faxContact;

        /// <summary>
        /// Initializes a new instance of the class using the specified container to assist with mapping.
        /// </summary>
        /// <param name="container">Container used to assist with mapping.</param>
        public PurchaseOrderVendorInfo(object container)
        {
            // The address, phone and fax objects are built on the same container, so every vendor
            // field is stored on the owning object.
            _vendorHelper = new MappedFieldHelper(container, "_vendorInformationVendor");
            _contactHelper = new MappedFieldHelper(container, "_vendorInformationContact");
            _addressContact = new AddressContact(container, 
                "_vendorInformationAddress1", 
                "_vendorInformationAddress2",
                "_vendorInformationAddress3");
            _phoneContact = new PhoneContact(container, "_vendorInformationPhoneNumber");
            _faxContact = new FaxContact(container, "_vendorInformationFaxNumber");
        }

        /// <summary>
        /// Gets or sets the Vendor.
        /// </summary>
        public Administration.VendorInfo Vendor
        {
            get
            {
                // Only the vendor name is stored. Each read builds a new VendorInfo from it, so
                // two reads return different instances, and an empty or null name reads as no
                // vendor.
                if (string.IsNullOrEmpty((string)(_vendorHelper.Value)))
                    return null;
                else
                    return new Administration.VendorInfo((string)(_vendorHelper.Value));
            }
            set
            {
                // A null assignment clears the name and raises Vendor only if a name was stored. A
                // non-null vendor is compared by Name alone, so two vendors with the same name
                // count as no change.
                if (value == null)
                {
                    if (!string.IsNullOrEmpty((string)(_vendorHelper.Value)))
                    {
                        _vendorHelper.Value = null;
                        NotifyPropertyChanged("Vendor");
                    }
                }
                else if (!ValueUtility.AreValuesEqual(value.Name, _vendorHelper.Value))
                {
                    _vendorHelper.Value = value.Name;
                    NotifyPropertyChanged("Vendor");
                }
            }
        }

        public string Contact
        {
            get
            {
                return (string)(_contactHelper.Value);
            }
            set
            {
                if (!ValueUtility.AreValuesEqual(value, _contactHelper.Value))
                {
                    _contactHelper.Value = value;
                    NotifyPropertyChanged("Contact");
                }
            }
        }

        /// <summary>
        /// Gets the Address Contact.
        /// </summary>
        public AddressContact Address { get { return _addressContact; } }
        /// <summary>
        /// Gets the Phone Contact.
        /// </summary>
        public PhoneContact Phone { get { return _phoneContact; } }
        /// <summary>
        /// Gets the Fax Contact.
        /// </summary>
        public FaxContact Fax { get { return _faxContact; } }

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
