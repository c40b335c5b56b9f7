using BrariVan.Core.BOM.Administration;
using BrariVan.Utility.Common;
using BrariVan.Framework.ErrorHandling;
using System;
using System.ComponentModel;

namespace BrariVan.Core.BOM.Purchasing
{
    /// <summary>
    /// Represents information about an individual Purchase Order.
    /// </summary>
    [Serializable]
    public class PurchaseOrderInfo : IBOMInfoObjectWithId, IComboBoxObject
    {
        /// <summary>
        /// Id stays 0 unless it is assigned from outside. Equals treats 0 as unsaved.
        /// </summary>
        private int _id;
        private string _number;

        /// <summary>
        /// Initializes a new instance of the class.
        /// </summary>
        public PurchaseOrderInfo() { }

        /// <summary>
        /// Initializes a new instance of the class using the specified number.
        /// </summary>
        /// <param name="number">Purchase Order Number to use.</param>
        public PurchaseOrderInfo(string number)
        {
            _number = number;
        }

        /// <summary>
        /// Gets the ID of the Purchase Order.
        /// </summary>
        public virtual int Id { get { return _id; } }

        /// <summary>
        /// Gets the Purchase Order Number.
        /// </summary>
        public virtual string Number { get { return _number; } }

        /// <summary>
        /// Returns a string representation of the object.
        /// </summary>
        /// <returns>String that represents the current object.</returns>
        public override string ToString()
        {
            return "PurchaseOrderInfo:" + _number;
        }

        /// <summary>
        /// Compares the current object with another object.
        /// </summary>
        /// <param name="obj">Object to compare with the current object.</param>
        /// <returns>True if the values of the current object and the value of the obj are the same; otherwise false.</returns>
        public override bool Equals(object obj)
        {
            // When either side has Id 0, objects are matched by Number; otherwise by Id. For
            // example, a new order "PO-7" equals a saved order with Id 12 and number "PO-7".
            if (obj != null && obj is PurchaseOrderInfo)
            {
                if (Id == 0 || ((PurchaseOrderInfo)obj).Id == 0)
                    return Number == ((PurchaseOrderInfo)obj).Number;
                else
                    return Id == ((PurchaseOrderInfo)obj).Id;
            }
            else
                return false;
        }

        /// <summary>
        /// Gets the hash code.
        /// </summary>
        /// <returns>Hash code.</returns>
        public override int GetHashCode()
        {
            return 0;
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
        /// Occurs when a property value is changed.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        #endregion
    }


}
