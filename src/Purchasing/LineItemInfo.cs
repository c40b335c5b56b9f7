using BrariVan.Core.BOM.Administration;
using BrariVan.Utility.Common;
using BrariVan.Framework.ErrorHandling;
using System;
using System.ComponentModel;

namespace BrariVan.Core.BOM.Purchasing
{
    /// <summary>
    /// Represents information about an individual Line Item.
    /// </summary>
    [Serializable]
    public class LineItemInfo : IBOMInfoObjectWithId, IComboBoxObject
    {
        /// <summary>
        /// The fields have no setters, so they keep their defaults unless they are filled from
        /// outside this class.
        /// </summary>
        private int _id;
        private string _purchaseOrderNumber;
        private string _productName;

        /// <summary>
        /// Initializes a new instance of the class.
        /// </summary>
        public LineItemInfo() { }

        /// <summary>
        /// Gets the ID of the Line Item.
        /// </summary>
        public virtual int Id { get { return _id; } }

        /// <summary>
        /// Gets the Purchase Order Number of the Line Item.
        /// </summary>
        public virtual string PurchaseOrderNumber { get { return _purchaseOrderNumber; } }

        /// <summary>
        /// Gets the Product Name of the Line Item.
        /// </summary>
        public virtual string ProductName { get { return _productName; } }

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
        /// Returns a string representation of the object.
        /// </summary>
        /// <returns>String that represents the current object.</returns>
        public override string ToString()
        {
            // The text is built from Id, so every unsaved item reads "LineItemInfo:0".
            return "LineItemInfo:" + Id;
        }

        #region INotifyPropertyChanged Members

        /// <summary>
        /// Occurs when a property value is changed.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        #endregion
    }


}
