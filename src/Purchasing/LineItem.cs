using BrariVan.Core.BOM.Administration;
using BrariVan.Utility.Common;
using BrariVan.Framework.ErrorHandling;
using System.Linq;
using System;
using System.ComponentModel;

namespace BrariVan.Core.BOM.Purchasing
{
    /// <summary>
    /// Represents information about an individual Line Item.
    /// </summary>
    [Serializable()]
    [GenerateDAO(true)]
    public class LineItem : IEditableObject, INotifyPropertyChanged, IClonableBOMObject
    {
        private EditableObjectHelper _editableObjectHelper;

        private int _id;
        private string _purchaseOrderNumber;
        private PurchaseOrder _parent;
        /// <summary>
        /// The counts and price start at 0 rather than null, so a new line item has a total of 0
        /// and counts as fully received.
        /// </summary>
        private System.Int32? _quantity = 0;
        private System.Double? _price = 0;
        private System.Int32? _itemsReceivedCount = 0;
        private System.Int32? _itemsCreatedCount = 0;
        private System.Int32? _licensesCreatedCount = 0;
        private System.Int32? _licenseCount = 0;
        private LicenseCreationMethod _licenseCreationMethod;
        private int _currentItemReceiveCount;
        private bool _shouldCreateSoftwareLicenses;
        private bool _shouldCreateTrackedItems;
        /// <summary>
        /// MinValue marks a total that has not been computed yet; Total fills it in on first read.
        /// </summary>
        private double _total = double.MinValue;

        private LineItemProductInfo _productInformation;
        private string _productInformationProductName;
        private string _productInformationProductType;
        private string _productInformationPartNumber;
        private string _productInformationManufacturer;

        /// <summary>
        /// Initializes a new instance of the class.
        /// </summary>
        public LineItem()
        {
            // Both helpers take this instance; product values are stored in the
            // _productInformation fields below.
            _editableObjectHelper = new EditableObjectHelper(this);
            _productInformation = new LineItemProductInfo(this);
        }

        /// <summary>
        /// Gets the ID of the Line Item.
        /// </summary>
        public virtual int Id { get { return _id; } }
        /// <summary>
        /// Gets or sets the Purchase Order Number of the Line Item.
        /// </summary>
        public virtual string PurchaseOrderNumber { get { return _purchaseOrderNumber; } set { if (!ValueUtility.AreValuesEqual(value, _purchaseOrderNumber)) { _purchaseOrderNumber = value; NotifyPropertyChanged("PurchaseOrderNumber"); } } }
        /// <summary>
        /// Gets or sets the Quantity of the Line Item.
        /// </summary>
        public virtual System.Int32? Quantity { get { return _quantity; } set { if (!ValueUtility.AreValuesEqual(value, _quantity)) { _quantity = value; UpdateTotal(); NotifyPropertyChanged("Quantity"); } } }
        /// <summary>
        /// Gets or sets the Price of the Line Item.
        /// </summary>
        public virtual System.Double? Price { get { return _price; } set { if (!ValueUtility.AreValuesEqual(value, _price)) { _price = value; UpdateTotal(); NotifyPropertyChanged("Price"); } } }
        /// <summary>
        /// Gets or sets the number of Line Items that were received.
        /// </summary>
        public virtual System.Int32? ItemsReceivedCount { get { return _itemsReceivedCount; } set { if (!ValueUtility.AreValuesEqual(value, _itemsReceivedCount)) { _itemsReceivedCount = value; NotifyPropertyChanged("ItemsReceivedCount"); } } }
        /// <summary>
        /// Gets or sets the number of Line Items that were created.
        /// </summary>
        public virtual System.Int32? ItemsCreatedCount { get { return _itemsCreatedCount; } set { if (!ValueUtility.AreValuesEqual(value, _itemsCreatedCount)) { _itemsCreatedCount = value; NotifyPropertyChanged("ItemsCreatedCount"); } } }
        /// <summary>
        /// Gets or sets the number of Line Items that generated licenses.
        /// </summary>
        public virtual System.Int32? LicensesCreatedCount { get { return _licensesCreatedCount; } set { if (!ValueUtility.AreValuesEqual(value, _licensesCreatedCount)) { _licensesCreatedCount = value; NotifyPropertyChanged("LicensesCreatedCount"); } } }
        /// <summary>
        /// Gets or sets the License Creation Method of the Line Item.
        /// </summary>
        public virtual LicenseCreationMethod LicenseCreationMethod { get { return _licenseCreationMethod; } set { if (!ValueUtility.AreValuesEqual(value, _licenseCreationMethod)) { _licenseCreationMethod = value; NotifyPropertyChanged("LicenseCreationMethod"); } } }
        /// <summary>
        /// Gets or sets the License Count for the Line Item.
        /// </summary>
        public virtual System.Int32? LicenseCount { get { return _licenseCount; } set { if (!ValueUtility.AreValuesEqual(value, _licenseCount)) { _licenseCount = value; NotifyPropertyChanged("LicenseCount"); } } }
        /// <summary>
        /// Gets or sets a flag that indicates if software licenses should be created.
        /// </summary>
        public virtual bool ShouldCreateSoftwareLicenses { get { return _shouldCreateSoftwareLicenses; } set { if (!ValueUtility.AreValuesEqual(value, _shouldCreateSoftwareLicenses)) { _shouldCreateSoftwareLicenses = value; NotifyPropertyChanged("ShouldCreateSoftwareLicenses"); } } }
        /// <summary>
        /// Gets or sets a flag that indicates if tracked items should be created.
        /// </summary>
        public virtual bool ShouldCreateTrackedItems { get { return _shouldCreateTrackedItems; } set { if (!ValueUtility.AreValuesEqual(value, _shouldCreateTrackedItems)) { _shouldCreateTrackedItems = value; NotifyPropertyChanged("ShouldCreateTrackedItems"); } } }

        /// <summary>
        /// Gets the Product Name of the Line Item.
        /// </summary>
        protected virtual string ProductInformationProductName { get { return _productInformationProductName; } }
        /// <summary>
        /// Gets the Product Type of the Line Item.
        /// </summary>
        protected virtual string ProductInformationProductType { get { return _productInformationProductType; } }
        /// <summary>
        /// Gets the Part Number of the Line Item.
        /// </summary>
        protected virtual string ProductInformationPartNumber { get { return _productInformationPartNumber; } }
        /// <summary>
        /// Gets the Product Manufacturer of the Line Item.
        /// </summary>
        protected virtual string ProductInformationManufacturer { get { return _productInformationManufacturer; } }

        /// <summary>
        /// Gets the product information.
        /// </summary>
        public LineItemProductInfo ProductInformation { get { return _productInformation; } }

        /// <summary>
        /// Gets the parent Purchase Order for the Line Item.
        /// </summary>
        public virtual PurchaseOrder Parent { get { return _parent; } }

        /// <summary>
        /// Gets the total for the Line Item.
        /// </summary>
        public double Total 
        {
            get
            {
                // The total is computed lazily. Once stored, it changes only when Quantity or
                // Price is set through their properties.
                if (_total.Equals(double.MinValue))
                        UpdateTotal();
                return _total;
            }
        }

        /// <summary>
        /// Gets a flag that indicates if all of the items for the Line Item have been received.
        /// </summary>
        public bool IsFullyReceived { get { return !(_quantity > 0 && _itemsReceivedCount < _quantity); } }
        /// <summary>
        /// Gets or sets the count of items to receive.
        /// </summary>
        /// <remarks>This is for use in the user-interface for creating items from a Line Items.</remarks>
        public int CurrentItemReceiveCount { get { return _currentItemReceiveCount; } set { _currentItemReceiveCount = value; } }

        /// <summary>
        /// Creates a copy of the object.
        /// </summary>
        /// <returns>Copy of the object.</returns>
        public object Clone()
        {
            return Clone(true);
        }

        /// <summary>
        /// Creates a copy of the object.
        /// </summary>
        /// <param name="deepClone">Flag that indicates if a deep or shallow clone should be created.</param>
        /// <returns>Copy of the object.</returns>
        public object Clone(bool deepClone)
        {
            return Clone(deepClone, false);
        }

        /// <summary>
        /// Creates a copy of the object with the option of forcing the cloned object to use a new ID value.
        /// </summary>
        /// <param name="deepClone">Flag that indicates if a deep or shallow clone should be created.</param>
        /// <param name="clearId">Flag that indicates if a new ID value should be used for the cloned object. This value should be true when making copies purely for creation, not for creation and modification.</param>
        /// <returns>Copy of the object.</returns>
        public object Clone(bool deepClone, bool clearId)
        {
            // The copy is made directly from field values, so no change events fire, and parent,
            // the cached total and CurrentItemReceiveCount are not copied. The deepClone flag has
            // no effect here.
            LineItem o = new LineItem();

            // With clearId set, the copy keeps Id 0, so it reads as a new record to be created.
            if (!clearId)
                o._id = _id; 

            o._purchaseOrderNumber = this._purchaseOrderNumber;
            o._quantity = this._quantity;
            o._price = this._price;
            o._itemsReceivedCount = this._itemsReceivedCount;
            o._itemsCreatedCount = this._itemsCreatedCount;
            o._licensesCreatedCount = this._licensesCreatedCount;
            o._licenseCreationMethod = this._licenseCreationMethod;
            o._licenseCount = this._licenseCount;
            o._shouldCreateSoftwareLicenses = this._shouldCreateSoftwareLicenses;
            o._shouldCreateTrackedItems = this._shouldCreateTrackedItems;
            o._productInformationProductName = this._productInformationProductName;
            o._productInformationProductType = this._productInformationProductType;
            o._productInformationPartNumber = this._productInformationPartNumber;
            o._productInformationManufacturer = this._productInformationManufacturer;
              
            return o;
        }

        /// <summary>
        /// Returns a string representation of the object.
        /// </summary>
        /// <returns>String that represents the current object.</returns>
        public override string ToString()
        {
            return "LineItem:" + Id;
        }

        #region IEditableObject Members

        /// <summary>
        /// Begins an edit on the object.
        /// </summary>
        public void BeginEdit()
        {
            // Edit begin, cancel and end are handed to the helper made in the constructor.
            _editableObjectHelper.BeginEdit();
        }

        /// <summary>
        /// Cancels the current edit on the object.
        /// </summary>
        public void CancelEdit()
        {
            _editableObjectHelper.CancelEdit();
        }

        /// <summary>
        /// Ends the current edit on the object.
        /// </summary>
        public void EndEdit()
        {
            _editableObjectHelper.EndEdit();
        }

        #endregion

        /// <summary>
        /// Updates the value of the Total property.
        /// </summary>
        private void UpdateTotal()
        {
            // A missing quantity or price gives a total of 0 rather than null. For example,
            // quantity 3 at price 2.5 gives 7.5.
            if(!_quantity.HasValue || !_price.HasValue)
                _total = 0;
            else 
                _total = (double)_price * (double)_quantity;

            // Total is raised on every recompute, including the first lazy read from the getter.
            NotifyPropertyChanged("Total");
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

        #region INotifyPropertyChanged Members

        /// <summary>
        /// Event raised when a property value is changed.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        #endregion
    }


}
