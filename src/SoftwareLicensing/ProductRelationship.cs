using System;
using System.Xml.Serialization;

using BrariVan.Utility.Common;

namespace BrariVan.Core.BOM.SoftwareLicensing
{
	/// <summary>
	/// Represents an information about the ProductRelationship that can be copied to the relationship object.  
	/// Use ProductRelationship objects to display information about
	/// ProductRelationships without concern for accidentally saving it to the database.  
	/// </summary>
	[System.SerializableAttribute()]
	[GenerateDAO(false, "SoftwareLicensingRelationships.hbm.xml")]
	public class ProductRelationship:ICrossDomainRelationship
	{ 
		public ProductRelationship() : base(){}
		private int _id;
		private string _name;
		private string _manufacturer;
		private string _type;
		private string _partNumber;
		private string _vendor;
		private string _maintenanceVendor;
		/// <summary>
		/// Nullable, so a missing price stays distinct from a price of 0.
		/// </summary>
		private double? _price;
		private string _warranty;
		private string _support;
		private string _contact;
		private string _comments;
		private string _version;

		#region ClassProperties
		/// <summary>
		///  The unique identifier of Id.
		/// </summary>
		public virtual int Id
		{
			get { return _id; }
		}
		/// <summary>
		///  Name
		/// </summary>
		public virtual string Name
		{
			get { return _name; }
		}
		/// <summary>
		///  Manufacturer
		/// </summary>
		public string Manufacturer
		{
			get { return _manufacturer; }
		}
		/// <summary>
		///  Type
		/// </summary>
		public string Type
		{
			get { return _type; }
		}
		/// <summary>
		///  PartNumber
		/// </summary>
		public string PartNumber
		{
			get { return _partNumber; }
		}
		/// <summary>
		///  Vendor
		/// </summary>
		public string Vendor
		{
			get { return _vendor; }
		}
		/// <summary>
		///  MaintenanceVendor
		/// </summary>
		public string MaintenanceVendor
		{
			get { return _maintenanceVendor; }
		}
		/// <summary>
		///  Price
		/// </summary>
		public double? Price
		{
			get { return _price; }
		}
		/// <summary>
		///  Warranty
		/// </summary>
		public string Warranty
		{
			get { return _warranty; }
		}
		/// <summary>
		///  Support
		/// </summary>
		public string Support
		{
			get { return _support; }
		}
		/// <summary>
		///  Contact
		/// </summary>
		public string Contact
		{
			get { return _contact; }
		}
		/// <summary>
		///  Comments
		/// </summary>
		public string Comments
		{
			get { return _comments; }
		}
		/// <summary>
		/// Version for the ProductRelationship object
		/// </summary>
		public string Version
		{
			get { return _version; }
			// Version is the only property that can be set, and setting it raises no change event.
			set { _version = value; }
		}
		#endregion ClassProperties

		#region Methods
		/// <summary>
		/// Returns the string representation of the ProductRelationship object.
		/// </summary>
		public override string ToString()
		{
			return "ProductRelationship:" + this.Id;
		}
		#endregion Methods

	}//Class
}//Namespace
