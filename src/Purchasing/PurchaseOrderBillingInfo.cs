using System;
using System.Linq;
using System.ComponentModel;
using BrariVan.Utility.Common;
using BrariVan.Framework.ErrorHandling;

namespace BrariVan.Core.BOM.Purchasing
{
    /// <summary>
    /// Contains information about a Purchase Order's billing information.
    /// </summary>
    [Serializable]
    public class PurchaseOrderBillingInfo : INotifyPropertyChanged
    {
        /// <summary>
        /// Each helper is bound by field name to the container passed to the constructor, so values
        /// are stored on that container rather than in this object.
        /// </summary>
        private MappedFieldHelper _taxRateHelper;
        private MappedFieldHelper _salesTaxHelper;
        private MappedFieldHelper _shippingCostHelper;
        private MappedFieldHelper _priceAdjustmentHelper;
        private MappedFieldHelper _subTotalHelper;
        private MappedFieldHelper _totalHelper;
        private MappedFieldHelper _paymentTermsHelper;
        private MappedFieldHelper _billToHelper;

        /// <summary>
        /// Initializes a new instance of the class using the specified container to assist with mapping.
        /// </summary>
        /// <param name="container">Container used to assist with mapping.</param>
        public PurchaseOrderBillingInfo(object container)
        {
            // These strings must match field names on the container exactly; a renamed container
            // field breaks the mapping for that property.
            _taxRateHelper = new MappedFieldHelper(container, "_billingInformationTaxRate");
            _salesTaxHelper = new MappedFieldHelper(container, "_billingInformationSalesTax");
            _shippingCostHelper = new MappedFieldHelper(container, "_billingInformationShippingCost");
            _priceAdjustmentHelper = new MappedFieldHelper(container, "_billingInformationPriceAdjustment");
            _subTotalHelper = new MappedFieldHelper(container, "_billingInformationSubTotal");
            _totalHelper = new MappedFieldHelper(container, "_billingInformationTotal");
            _paymentTermsHelper = new MappedFieldHelper(container, "_billingInformationPaymentTerms");
            _billToHelper = new MappedFieldHelper(container, "_billingInformationBillTo");
        }

        /// <summary>
        /// Gets or sets the Tax Rate.
        /// </summary>
        public double? TaxRate
        {
            get
            {
                // The cast assumes the container field holds a double or null; any other boxed
                // type throws InvalidCastException here.
                return (double?)(_taxRateHelper.Value);
            }
            set
            {
                // Every setter compares first and returns without storing or notifying when the
                // value is unchanged, so bound views see only real edits.
                if (!ValueUtility.AreValuesEqual(value, _taxRateHelper.Value))
                {
                    //This line is here for cases where the order was upgraded from a previous version, and the
                    //TaxRate value was never set. This will eliminate a superflous edit because it would otherwise
                    //set the taxrate from NULL to 0 when there is no actual edit. This case does occur on purchasing though
                    //because the PO tax rate has always been autopopulated based on the admin setting.
                    if (value == 0 && value != null && _taxRateHelper.Value == null)
                        return;
                    
                    _taxRateHelper.Value = value;
                    NotifyPropertyChanged("TaxRate");
                }
            }
        }

        /// <summary>
        /// Gets or sets the Sales Tax.
        /// </summary>
        public double? SalesTax
        {
            get
            {
                return (double?)(_salesTaxHelper.Value);
            }
            set
            {
                if (!ValueUtility.AreValuesEqual(value, _salesTaxHelper.Value))
                {
                    _salesTaxHelper.Value = value;
                    NotifyPropertyChanged("SalesTax");
                }
            }
        }

        /// <summary>
        /// Gets or sets the Shipping Cost.
        /// </summary>
        public double? ShippingCost
        {
            get
            {
                return (double?)(_shippingCostHelper.Value);
            }
            set
            {
                if (!ValueUtility.AreValuesEqual(value, _shippingCostHelper.Value))
                {
                    _shippingCostHelper.Value = value;
                    NotifyPropertyChanged("ShippingCost");
                }
            }
        }

        /// <summary>
        /// Gets or sets the Price Adjustment.
        /// </summary>
        public double? PriceAdjustment
        {
            get
            {
                return (double?)(_priceAdjustmentHelper.Value);
            }
            set
            {
                if (!ValueUtility.AreValuesEqual(value, _priceAdjustmentHelper.Value))
                {
                    _priceAdjustmentHelper.Value = value;
                    NotifyPropertyChanged("PriceAdjustment");
                }
            }
        }

        /// <summary>
        /// Gets or sets the Sub Total.
        /// </summary>
        public double? SubTotal
        {
            get
            {
                return (double?)(_subTotalHelper.Value);
            }
            set
            {
                if (!ValueUtility.AreValuesEqual(value, _subTotalHelper.Value))
                {
                    _subTotalHelper.Value = value;
                    NotifyPropertyChanged("SubTotal");
                }
            }
        }

        /// <summary>
        /// Gets or sets the Total.
        /// </summary>
        public double? Total
        {
            get
            {
                return (double?)(_totalHelper.Value);
            }
            set
            {
                if (!ValueUtility.AreValuesEqual(value, _totalHelper.Value))
                {
                    _totalHelper.Value = value;
                    NotifyPropertyChanged("Total");
                }
            }
        }

        /// <summary>
        /// Gets or sets the Payment Terms.
        /// </summary>
        public string PaymentTerms
        {
            get
            {
                return (string)(_paymentTermsHelper.Value);
            }
            set
            {
                if (!ValueUtility.AreValuesEqual(value, _paymentTermsHelper.Value))
                {
                    _paymentTermsHelper.Value = value;
                    NotifyPropertyChanged("PaymentTerms");
                }
            }
        }

        /// <summary>
        /// Gets or sets the Bill To.
        /// </summary>
        public string BillTo
        {
            get
            {
                return (string)(_billToHelper.Value);
            }
            set
            {
                if (!ValueUtility.AreValuesEqual(value, _billToHelper.Value))
                {
                    // An empty string is stored as null, so "" and null read back the same. The
                    // equality check runs on the raw value, so assigning "" over a stored null
                    // still stores null and raises BillTo.
                    _billToHelper.Value = (value == string.Empty) ? null : value;
                    NotifyPropertyChanged("BillTo");
                }
            }
        }

        /// <summary>
        /// Notifies listeners that a property value has changed.
        /// </summary>
        /// <param name="eventInformation">Event information to send to listeners.</param>
        private void NotifyPropertyChanged(String eventInformation)
        {
            // The null check skips raising the event when nothing is subscribed. The event field
            // is NonSerialized, so subscribers are not carried through serialization.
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
