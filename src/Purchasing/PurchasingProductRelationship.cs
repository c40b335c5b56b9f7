/*
 * Holds purchasing details for a product as private fields behind getters. Version is the only
 * value that can be set through a property, so the other values reach an instance by some means
 * other than its public members. ToString identifies the object by Id.
 */
using System;

namespace BrariVan.Core.BOM.Purchasing
{
	/// <summary>
	/// Relationship object to link products to select purchasing information fields.
	/// </summary>
	[Serializable][GenerateDAO(false, "PurchasingRelationships.hbm.xml")]
    public class PurchasingProductRelationship : ICrossDomainRelationship
    {
        #region Properties

        #region Domain Properties

        /// <summary>
        /// Read-only; ToString prints this value, which is 0 until the field is filled.
        /// </summary>
        public virtual int Id
        {
            get { return this._id; }
        }

        public virtual string Name
        {
            get { return _name; }
        }

        public string Manufacturer
        {
            get { return this._manufacturer; }
        }

        public string Type
        {
            get { return this._type; }
        }

        public string PartNumber
        {
            get { return this._partNumber; }
        }

        public string Vendor
        {
            get { return this._vendor; }
        }

        public string MaintenanceVendor
        {
            get { return this._maintenanceVendor; }
        }

        /// <summary>
        /// Nullable, so a missing price reads as null rather than 0.
        /// </summary>
        public double? Price
        {
            get { return this._price; }
        }

        public string Warranty
        {
            get { return this._warranty; }
        }

        public string Support
        {
            get { return this._support; }
        }

        public string Contact
        {
            get { return this._contact; }
        }

        public string Comments
        {
            get { return this._comments; }
        }

        /// <summary>
        /// The only settable property; it reads and writes _version directly, with no checks and no
        /// change notification.
        /// </summary>
        public string Version
        {
            get { return _version; }
            set { _version = value; }
        }

        #endregion

        #endregion

        #region Object Overrides

        public override string ToString()
        {
            return string.Format("ProductRelationship:{0}", this.Id);
        }

        #endregion

        #region Fields

        private int _id;
        private string _name;
        private string _manufacturer;
        private string _type;
        private string _partNumber;
        private string _vendor;
        private string _maintenanceVendor;
        private double? _price;
        private string _warranty;
        private string _support;
        private string _contact;
        private string _comments;
        private string _version;

        #endregion
    }
}
