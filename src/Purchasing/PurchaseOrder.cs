/*
 * Holds one purchase order as flat private fields for its own data, billing, shipping, vendor and
 * user-defined values, and exposes them through typed properties and three info objects built over
 * this instance. Date properties store UTC and hand back local time. Each public setter that
 * really changes a value raises PropertyChanged through a lock-free handler list. The constructor
 * subscribes the order's own handler, so a new Number is copied onto every line item.
 * CalculateTotal derives subtotal, sales tax and total from the line items and the stored shipping
 * cost, price adjustment and tax rate. Clone copies the flat fields and either shares or clones
 * the line item and attachment lists.
 */
using System;
using System.Collections;
using System.ComponentModel;
using BrariVan.Core.BOM.Administration;
using BrariVan.Core.BOM.Common;
using BrariVan.Core.DataAccess;
using BrariVan.Utility.Common;

namespace BrariVan.Core.BOM.Purchasing
{
    /// <summary>
    /// A Purchase Order represents a request for goods to be shipped to the organization.
    /// </summary>
    [Serializable]
    [GenerateDAO(true)]
    public class PurchaseOrder: LockableLazyPersistentObject, IClonableBOMObject, IEditableObject, INotifyPropertyChanged
    {
        #region Fields

        /// <summary>
        /// Created in the constructor with this order; BeginEdit, CancelEdit and EndEdit only
        /// forward to it.
        /// </summary>
        private EditableObjectHelper _editableObjectHelper;

        /// <summary>
        /// Used by the Attachments getter to load the _attachments list by field name before that
        /// list is wrapped; it is the first thing the constructor creates.
        /// </summary>
        private LazyLoaderHelper _helper = null;

        /// <summary>
        /// Has no setter. It stays 0 on a new order and on a Clone made with clearId, and otherwise
        /// is assigned here only by copying in Clone.
        /// </summary>
        private int _id;
        private string _number;
        /// <summary>
        /// The three date fields hold UTC; their properties convert to UTC on the way in and to
        /// local time on the way out.
        /// </summary>
        private DateTime? _createdDate;
        /// <summary>
        /// Holds only the requester's full name; RequestedBy builds a new UserInfo from it on each
        /// read.
        /// </summary>
        private string _requestedBy;
        private DateTime? _requiredByDate;
        private DateTime? _receivedDate;
        private string _note;
        private string _comment;

        // Billing Information
        private PurchaseOrderBillingInfo _billingInformation;

        /// <summary>
        /// Represents the BillingInformation class property TaxRate.
        /// </summary>
        /// <remarks>
        /// Initializes the field to a default value maintains a parity
        /// with the new BillingInformationTaxRate(default to 0.0) . This
        /// will not break any existing PurchaseOrders.
        /// </remarks>
        private double? _billingInformationTaxRate = 0.00;

        /// <summary>
        /// Represents the BillingInformation class property SalesTax.
        /// </summary>
        private double? _billingInformationSalesTax = 0.00;

        /// <summary>
        /// Represents the BillingInformation class property ShippingCost.
        /// </summary>
        private double? _billingInformationShippingCost = 0.00;

        /// <summary>
        /// Represents the BillingInformation class property PriceAdjustment.
        /// </summary>
        private double? _billingInformationPriceAdjustment = 0.00;

        /// <summary>
        /// Represents the BillingInformation class property SubTotal.
        /// </summary>
        private double? _billingInformationSubTotal = 0.00;

        /// <summary>
        /// Represents the BillingInformation class property Total.
        /// </summary>
        private double? _billingInformationTotal = 0.00;

        /// <summary>
        /// Billing, shipping and vendor values sit as flat fields and are read through the
        /// protected mapped getters further down; the info objects receive this order in the
        /// constructor.
        /// </summary>
        private string _billingInformationPaymentTerms;
        private string _billingInformationBillTo;

        // Shipping Information
        private PurchaseOrderShippingInfo _shippingInformation;
        private string _shippingInformationShipTo;
        private string _shippingInformationComment;

        // Vendor Information
        private PurchaseOrderVendorInfo _vendorInformation;
        private string _vendorInformationVendor;
        private string _vendorInformationContact;
        private string _vendorInformationAddress1;
        private string _vendorInformationAddress2;
        private string _vendorInformationAddress3;
        private string _vendorInformationPhoneNumber;
        private string _vendorInformationFaxNumber;

        // user defined field support
        protected UserDefinedFieldsDictionary _userDefinedFields;
        /// <summary>
        /// One collection per user-defined data type, each filled in the constructor with as many
        /// helpers as there are fields of that type: four text, two date, one double and one
        /// integer.
        /// </summary>
        protected MappedFieldHelperCollection _userDefinedStringFields;
        protected MappedFieldHelperCollection _userDefinedDateFields;
        protected MappedFieldHelperCollection _userDefinedDoubleFields;
        protected MappedFieldHelperCollection _userDefinedIntFields;

        // user defined fields
        private string _userDefinedText1;
        private string _userDefinedText2;
        private string _userDefinedText3;
        private string _userDefinedText4;
        private DateTime? _userDefinedDate1;
        private DateTime? _userDefinedDate2;
        private double? _userDefinedDouble1;
        private int? _userDefinedInteger1;

        /// <summary>
        /// Plain list that LineItems wraps on first read; a shallow Clone shares this same list
        /// object.
        /// </summary>
        IList _lineItems = new ArrayList();
        private LineItemCollection _lineItemsCollection;

        /// <summary>
        /// Filled through the lazy loader when Attachments is read; like _lineItems it is wrapped
        /// once and shared by a shallow Clone.
        /// </summary>
        protected IList _attachments = new ArrayList();
        protected BaseAttachmentCollection _attachmentsCollection;

        #endregion


        #region Events

        /// <summary>
        /// Excluded from serialization, so the subscriber list, including the handler the
        /// constructor attaches, is not carried in serialized data.
        /// </summary>
        [NonSerialized]
        private PropertyChangedEventHandler privatePropertyChanged;

        /// <summary>
        /// These accessors keep the handler list without a lock. Each one reads the current
        /// delegate, builds the combined or reduced delegate, and swaps it in with CompareExchange
        /// only if no other thread changed the field in the meantime; otherwise it loops and
        /// retries.
        /// </summary>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                PropertyChangedEventHandler oldHandler;
                PropertyChangedEventHandler currentHandler = this.privatePropertyChanged;
                do
                {
                    oldHandler = currentHandler;
                    PropertyChangedEventHandler newHandler = (PropertyChangedEventHandler)System.Delegate.Combine(oldHandler, value);
                    currentHandler = System.Threading.Interlocked.CompareExchange<PropertyChangedEventHandler>(ref this.privatePropertyChanged, newHandler, oldHandler);
                }
                while ((object)currentHandler != (object)oldHandler);
            }
            remove
            {
                PropertyChangedEventHandler oldHandler;
                PropertyChangedEventHandler currentHandler = this.privatePropertyChanged;
                do
                {
                    oldHandler = currentHandler;
                    // Delegate.Remove returns the original delegate when the handler is not in it,
                    // so removing a handler that was never added leaves the list unchanged.
                    PropertyChangedEventHandler newHandler = (PropertyChangedEventHandler)System.Delegate.Remove(oldHandler, value);
                    currentHandler = System.Threading.Interlocked.CompareExchange<PropertyChangedEventHandler>(ref this.privatePropertyChanged, newHandler, oldHandler);
                }
                while ((object)currentHandler != (object)oldHandler);
            }
        }
        #endregion


        #region Constructors

        /// <summary>
        /// Builds the helpers and the three info objects around this instance before anything reads
        /// them, then sets up the user-defined field maps, and subscribes the Number sync handler
        /// last.
        /// </summary>
        public PurchaseOrder() : base()
        {
            _helper = new LazyLoaderHelper(this);
            _editableObjectHelper = new EditableObjectHelper(this);

            _vendorInformation = new PurchaseOrderVendorInfo(this);
            _billingInformation = new PurchaseOrderBillingInfo(this);
            _shippingInformation = new PurchaseOrderShippingInfo(this);

            #region UDFS

            // setup user defined fields
            _userDefinedStringFields = new MappedFieldHelperCollection(new ArrayList(4), 4);
            // Each helper names its backing field as a string, so these strings must match the
            // field declarations exactly; renaming a field means changing its string here as well.
            _userDefinedStringFields.Add(new UdfMappedFieldHelper(this, "_userDefinedText1"));
            _userDefinedStringFields.Add(new UdfMappedFieldHelper(this, "_userDefinedText2"));
            _userDefinedStringFields.Add(new UdfMappedFieldHelper(this, "_userDefinedText3"));
            _userDefinedStringFields.Add(new UdfMappedFieldHelper(this, "_userDefinedText4"));

            _userDefinedDateFields = new MappedFieldHelperCollection(new ArrayList(2), 2);
            _userDefinedDateFields.Add(new UdfMappedFieldHelper(this, "_userDefinedDate1", true));
            _userDefinedDateFields.Add(new UdfMappedFieldHelper(this, "_userDefinedDate2", true));

            _userDefinedDoubleFields = new MappedFieldHelperCollection(new ArrayList(1), 1);
            _userDefinedDoubleFields.Add(new UdfMappedFieldHelper(this, "_userDefinedDouble1"));

            _userDefinedIntFields = new MappedFieldHelperCollection(new ArrayList(1), 1);
            _userDefinedIntFields.Add(new UdfMappedFieldHelper(this, "_userDefinedInteger1"));

            // Keyed by UserDefinedFieldType, so callers reach a list of fields by data type
            // through UserDefinedFields.
            _userDefinedFields = new UserDefinedFieldsDictionary();
            _userDefinedFields.Add(UserDefinedFieldType.String, _userDefinedStringFields);
            _userDefinedFields.Add(UserDefinedFieldType.Date, _userDefinedDateFields);
            _userDefinedFields.Add(UserDefinedFieldType.Double, _userDefinedDoubleFields);
            _userDefinedFields.Add(UserDefinedFieldType.Integer, _userDefinedIntFields);

            #endregion

            // Every instance listens to its own PropertyChanged so that its line items follow
            // changes to Number.
            this.PropertyChanged += new PropertyChangedEventHandler(PurchaseOrder_PropertyChanged);
        }

        #endregion


        #region Domain Properties

        public virtual int Id
        {
            get { return _id; }
        }

        /// <summary>
        /// Raises PropertyChanged only when the value actually differs, and that event in turn
        /// pushes the new number onto each line item.
        /// </summary>
        public string Number
        {
            get { return _number; }
            set
            {
                if (!ValueUtility.AreValuesEqual(value, _number))
                {
                    _number = value;

                    NotifyPropertyChanged("Number");
                }
            }
        }

        public DateTime? CreatedDate
        {
            // A stored UTC value comes back as local time; null passes through unchanged.
            get { return this._createdDate.HasValue ? this._createdDate.Value.ToLocalTime() : this._createdDate; }
            set
            {
                // Compares with the local-time getter rather than the raw UTC field, so setting
                // the same instant again raises no event. ToUniversalTime treats a value of
                // unspecified kind as local time before it is stored.
                if (!ValueUtility.AreValuesEqual(value, CreatedDate))
                {
                    _createdDate = value.HasValue ? value.Value.ToUniversalTime() : value;

                    NotifyPropertyChanged("CreatedDate");
                }
            }
        }

        public UserInfo RequestedBy
        {
            // A null or empty stored name reads as null; otherwise each read builds a new
            // UserInfo, so two reads return different objects.
            get { return string.IsNullOrEmpty(_requestedBy) ? null : new UserInfo(_requestedBy); }
            set
            {
                if (!ValueUtility.AreValuesEqual(value, _requestedBy))
                {
                    // Only FullName is kept and any other UserInfo data is dropped; a null user
                    // clears the field.
                    _requestedBy = value == null ? (string) null : value.FullName;

                    NotifyPropertyChanged("RequestedBy");
                }
            }
        }

        public DateTime? RequiredByDate
        {
            // Read back in local time; IsOverdue compares this value with DateTime.Now.
            get { return this._requiredByDate.HasValue ? this._requiredByDate.Value.ToLocalTime() : this._requiredByDate; }
            set
            {
                // This compares the local input with the stored UTC value read back in local time, so
                // the same local time does not count as a change.
                if (!ValueUtility.AreValuesEqual(value, RequiredByDate))
                {
                    // Example: on a machine at UTC+2, setting 10:00 local stores 08:00 UTC, which
                    // reads back as 10:00.
                    _requiredByDate = value.HasValue ? value.Value.ToUniversalTime() : value;

                    NotifyPropertyChanged("RequiredByDate");
                }
            }
        }

        public DateTime? ReceivedDate
        {
            // IsOpen treats a null ReceivedDate as an open order, so setting any date closes it.
            get { return this._receivedDate.HasValue ? this._receivedDate.Value.ToLocalTime() : this._receivedDate; }
            set
            {
                if (!ValueUtility.AreValuesEqual(value, ReceivedDate))
                {
                    _receivedDate = value.HasValue ? value.Value.ToUniversalTime() : value;

                    NotifyPropertyChanged("ReceivedDate");
                }
            }
        }

        public string Note
        {
            get { return _note; }
            set
            {
                if (!ValueUtility.AreValuesEqual(value, _note))
                {
                    // An empty string is stored as null, so reading Note after setting "" returns
                    // null.
                    _note = value == string.Empty ? null : value;

                    NotifyPropertyChanged("Note");
                }
            }
        }

        public string Comment
        {
            get { return _comment; }
            set
            {
                if (!ValueUtility.AreValuesEqual(value, _comment))
                {
                    _comment = value;

                    NotifyPropertyChanged("Comment");
                }
            }
        }

        public virtual BaseAttachmentCollection Attachments
        {
            get
            {
                // Asks the lazy loader for the _attachments field on every read. The wrapper is
                // built only once, around that list, with "_parent" as its target field name.
                _helper.LoadCollection("_attachments", this);

                if (_attachmentsCollection == null)
                {
                    _attachmentsCollection = new BaseAttachmentCollection(_attachments, this, "_parent");
                }

                return _attachmentsCollection;
            }
        }

        #endregion


        #region Billing Information Mapped Properties

        /// <summary>
        /// These protected getters only read the flat billing fields. The 0.00 set by the field
        /// initializers shows through until another value is assigned.
        /// </summary>
        protected virtual double? BillingInformationTaxRate { get { return this._billingInformationTaxRate; } }
        protected virtual double? BillingInformationSalesTax { get { return this._billingInformationSalesTax; } }
        protected virtual double? BillingInformationShippingCost { get { return this._billingInformationShippingCost; } }
        protected virtual double? BillingInformationPriceAdjustment { get { return this._billingInformationPriceAdjustment; } }
        protected virtual double? BillingInformationSubTotal { get { return this._billingInformationSubTotal; } }
        protected virtual double? BillingInformationTotal { get { return this._billingInformationTotal; } }

        protected virtual string BillingInformationPaymentTerms { get { return this._billingInformationPaymentTerms; } }
        protected virtual string BillingInformationBillTo { get { return this._billingInformationBillTo; } }

        #endregion


        #region Shipping Information Mapped Properties

        protected virtual string ShippingInformationShipTo { get { return this._shippingInformationShipTo; } }
        protected virtual string ShippingInformationComment { get { return this._shippingInformationComment; } }

        #endregion


        #region Vendor Information Mapped Properties

        /// <summary>
        /// Like the billing and shipping getters, these are read-only views of the flat vendor
        /// fields.
        /// </summary>
        protected virtual string VendorInformationVendor { get { return this._vendorInformationVendor; } }
        protected virtual string VendorInformationContact { get { return this._vendorInformationContact; } }
        protected virtual string VendorInformationAddress1 { get { return this._vendorInformationAddress1; } }
        protected virtual string VendorInformationAddress2 { get { return this._vendorInformationAddress2; } }
        protected virtual string VendorInformationAddress3 { get { return this._vendorInformationAddress3; } }
        protected virtual string VendorInformationPhoneNumber { get { return this._vendorInformationPhoneNumber; } }
        protected virtual string VendorInformationFaxNumber { get { return this._vendorInformationFaxNumber; } }

        #endregion


        #region User Defined Mapped Properties

        /// <summary>
        /// Read-only views of the user-defined backing fields that the constructor's helpers name
        /// by string.
        /// </summary>
        protected virtual string UserDefinedText1 { get { return this._userDefinedText1; } }
        protected virtual string UserDefinedText2 { get { return this._userDefinedText2; } }
        protected virtual string UserDefinedText3 { get { return this._userDefinedText3; } }
        protected virtual string UserDefinedText4 { get { return this._userDefinedText4; } }

        protected virtual DateTime? UserDefinedDate1 { get { return this._userDefinedDate1; } }
        protected virtual DateTime? UserDefinedDate2 { get { return this._userDefinedDate2; } }

        protected virtual double? UserDefinedDouble1 { get { return this._userDefinedDouble1; } }

        protected virtual int? UserDefinedInteger1 { get { return this._userDefinedInteger1; } }

        #endregion


        #region Information Properties

        /// <summary>
        /// Created once in the constructor and never replaced, so each of these returns the same
        /// object for the life of the order.
        /// </summary>
        public PurchaseOrderVendorInfo VendorInformation { get { return this._vendorInformation; } }
        public PurchaseOrderBillingInfo BillingInformation { get { return this._billingInformation; } }
        public PurchaseOrderShippingInfo ShippingInformation { get { return this._shippingInformation; } }

        /// <summary>
        /// Returns the dictionary built in the constructor, whose helpers were created with this
        /// order.
        /// </summary>
        public UserDefinedFieldsDictionary UserDefinedFields { get { return _userDefinedFields; } }

        /// <summary>
        /// Unlike Attachments, this requests no lazy load. The wrapper is built once over
        /// _lineItems with "_parent" as its target field name.
        /// </summary>
        public virtual LineItemCollection LineItems
        {
            get
            {
                if (_lineItemsCollection == null)
                {
                    _lineItemsCollection = new LineItemCollection(_lineItems, this, "_parent");
                }
                
                return _lineItemsCollection;
            }
        }

        #endregion


        #region Helper Properties

        public bool IsOpen
        {
            // An order counts as open for as long as it has no ReceivedDate.
            get { return !ReceivedDate.HasValue; }
        }

        public bool IsOverdue
        {
            // When RequiredByDate is null the lifted comparison yields false, so an order with no
            // required date is never overdue. Both sides of the comparison are in local time.
            get { return IsOpen && (DateTime.Now > RequiredByDate); }
        }

        #endregion


        #region Methods

        /// <summary>
        /// Order matters. SubTotal is written first, then SalesTax from it, then Total from both,
        /// each through BillingInformation and rounded to two places. Example with
        /// applyTaxAgainstShippingCharges true: items of 100.004 and 50 give a SubTotal of 150.00.
        /// Shipping 10 and a tax rate of 8 (0.08) give SalesTax (150 + 10) * 0.08 = 12.80. A price
        /// adjustment of -5 then gives Total 150 + 10 + 12.80 - 5 = 167.80. With the flag false,
        /// SalesTax is 12.00 and Total is 167.00.
        /// </summary>
        public void CalculateTotal(bool applyTaxAgainstShippingCharges)
        {
            // allow for zero calc
            if (LineItems.Count == 0)
            {
                // With no line items all three values are set to zero, so shipping, adjustment and
                // tax rate do not reach Total at all.
                BillingInformation.SubTotal = 0;
                BillingInformation.Total = 0;
                BillingInformation.SalesTax = 0;
                return;
            }

            double tempSubTotal = 0;

            // lineItems must be loaded to get proper subtotal
            foreach (LineItem lineItem in LineItems)
            {
                // Sums the unrounded line totals; rounding is applied once, to the sum.
                tempSubTotal += lineItem.Total;
            }

            // round this off to prevent double rounding errors
            BillingInformation.SubTotal = Math.Round(tempSubTotal, 2);

            // default these values to zero
            double shipping = 0;
            double priceAdjustment = 0;

            // check to ensure that these are not null
            if (this._billingInformationShippingCost.HasValue)
                shipping = Math.Round((double)this._billingInformationShippingCost.Value, 2);

            // A null shipping cost or price adjustment counts as zero, and a null tax rate gives
            // zero tax.
            if (this._billingInformationPriceAdjustment.HasValue)
                priceAdjustment = Math.Round((double)this._billingInformationPriceAdjustment.Value, 2);

            // calculated the overall values
            double taxRate = 0;
            // compute tax rate
            if (this._billingInformationTaxRate.HasValue)
                taxRate = (double)this._billingInformationTaxRate.Value / 100.0;

            // The tax rate is a percentage and was divided by 100 above. The statements below read
            // _billingInformationSubTotal rather than tempSubTotal, so they depend on the SubTotal
            // assignment above having updated that field.
            if (applyTaxAgainstShippingCharges)
                BillingInformation.SalesTax = Math.Round((double)(_billingInformationSubTotal + shipping) * taxRate, 2);
            else
                BillingInformation.SalesTax = Math.Round((double)this._billingInformationSubTotal * taxRate, 2);

            // Uses the sales tax stored just before, so this must stay after the SalesTax
            // assignment.
            BillingInformation.Total =
                Math.Round((double)((this._billingInformationSubTotal + shipping) + this._billingInformationSalesTax + priceAdjustment), 2);

        }

        public override string ToString()
        {
            // An unsaved order, or a clone made with clearId, prints as PurchaseOrder:0.
            return string.Format("PurchaseOrder:{0}", this.Id);
        }

        /// <summary>
        /// Runs on every property change of this order but acts only on Number, writing the new
        /// value onto each line item currently in the list.
        /// </summary>
        private void PurchaseOrder_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // keep the PO number for the LineItems to be in sync
            if (e.PropertyName.Equals("Number"))
            {
                foreach (LineItem lineItem in this.LineItems)
                {                    
                    lineItem.PurchaseOrderNumber = this._number;
                }
            }
        }
		
		
        /// <summary>
        /// Defaults to a deep clone that keeps the Id.
        /// </summary>
        public object Clone()
        {
            return Clone(true);
        }

        public object Clone(bool deepClone)
        {
            return Clone(deepClone, false);
        }

        /// <summary>
        /// The new PurchaseOrder gets its own helpers, info objects, user-defined field maps and
        /// Number handler from the constructor. Fields are then copied directly, bypassing the
        /// setters, so no PropertyChanged fires and dates are copied as the UTC values already
        /// stored.
        /// </summary>
        public object Clone(bool deepClone, bool clearId)
        {
            //Clone PO
            PurchaseOrder clone = new PurchaseOrder();

            // With clearId the clone keeps Id 0, and the same flag is passed to each cloned line
            // item and attachment.
            if (!clearId)
                clone._id = this._id;

            clone._number = this._number;
            clone._createdDate = this._createdDate;
            clone._requestedBy = this._requestedBy;
            clone._requiredByDate = this._requiredByDate;
            clone._receivedDate = this._receivedDate;
            clone._note = this._note;
            clone._comment = this._comment;

            clone._billingInformationTaxRate = this._billingInformationTaxRate;
            clone._billingInformationSalesTax = this._billingInformationSalesTax;
            clone._billingInformationShippingCost = this._billingInformationShippingCost;
            clone._billingInformationPriceAdjustment = this._billingInformationPriceAdjustment;
            clone._billingInformationSubTotal = this._billingInformationSubTotal;
            clone._billingInformationTotal = this._billingInformationTotal;
            clone._billingInformationPaymentTerms = this._billingInformationPaymentTerms;
            clone._billingInformationBillTo = this._billingInformationBillTo;

            clone._shippingInformationShipTo = this._shippingInformationShipTo;
            clone._shippingInformationComment = this._shippingInformationComment;

            clone._vendorInformationVendor = this._vendorInformationVendor;
            clone._vendorInformationContact = this._vendorInformationContact;
            clone._vendorInformationAddress1 = this._vendorInformationAddress1;
            clone._vendorInformationAddress2 = this._vendorInformationAddress2;
            clone._vendorInformationAddress3 = this._vendorInformationAddress3;
            clone._vendorInformationPhoneNumber = this._vendorInformationPhoneNumber;
            clone._vendorInformationFaxNumber = this._vendorInformationFaxNumber;

            clone._userDefinedText1 = this._userDefinedText1;
            clone._userDefinedText2 = this._userDefinedText2;
            clone._userDefinedText3 = this._userDefinedText3;
            clone._userDefinedText4 = this._userDefinedText4;
            clone._userDefinedDate1 = this._userDefinedDate1;
            clone._userDefinedDate2 = this._userDefinedDate2;
            clone._userDefinedDouble1 = this._userDefinedDouble1;
            clone._userDefinedInteger1 = this._userDefinedInteger1;

            // A shallow clone shares the same list and wrapper objects with this order, so adding
            // or removing an item through either order shows in both.
            if (!deepClone)
            {
                //Copy the line item object references
                clone._lineItems = this._lineItems;
                clone._lineItemsCollection = this._lineItemsCollection;

                //Copy the PO Attachments object references
                clone._attachments = this._attachments;
                clone._attachmentsCollection = this._attachmentsCollection;
            }
            else
            {
                //Clone PO Line items
                if (this.LineItems != null)
                {
                    // Reading LineItems and Attachments builds the wrappers on both orders, and
                    // reading Attachments also triggers the lazy load of this order's attachments.
                    foreach (LineItem item in this.LineItems)
                        clone.LineItems.Add(item.Clone(deepClone, clearId) as LineItem);
                }

                //Clone PO Attachments
                if (this.Attachments != null)
                {
                    foreach (BaseAttachment expenseAttachment in this.Attachments)
                        clone.Attachments.Add(expenseAttachment.Clone(deepClone, clearId) as BaseAttachment);
                }
            }

            return clone;
        }

        #region IEditableObject Members

        /// <summary>
        /// BeginEdit, CancelEdit and EndEdit hold no logic of their own; the helper created in the
        /// constructor does the work.
        /// </summary>
        public void BeginEdit()
        {
            _editableObjectHelper.BeginEdit();
        }

        public void CancelEdit()
        {
            _editableObjectHelper.CancelEdit();
        }

        public void EndEdit()
        {
            _editableObjectHelper.EndEdit();
        }

        #endregion

        #endregion

        #region INotifyPropertyChanged Members

        /// <summary>
        /// Does nothing when no handler is subscribed; otherwise the event carries the property
        /// name it is given.
        /// </summary>
        private void NotifyPropertyChanged(string eventInformation)
        {
            if (privatePropertyChanged != null)
            {
                privatePropertyChanged(this, new PropertyChangedEventArgs(eventInformation));
            }
        }

        #endregion
    }
}
