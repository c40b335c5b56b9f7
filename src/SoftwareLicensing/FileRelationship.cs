using System;
using System.ComponentModel;
using System.Xml.Serialization;

using BrariVan.Utility.Common;

namespace BrariVan.Core.BOM.SoftwareLicensing
{
	/// <summary>
	/// Represents an information about the FileRelationship that can be copied to the relationship object.  
	/// Use FileRelationship objects to display information about
	/// FileRelationships without concern for accidentally saving it to the database.  
	/// </summary>
	[System.SerializableAttribute()]
	[GenerateDAO(false, "SoftwareLicensingRelationships.hbm.xml")]
	public class FileRelationship:ICrossDomainRelationship
	{ 
		public FileRelationship() : base(){}
		private int _id;
		private string _name;
		private string _description;
		private string _extension;
		private string _productName;
		private string _productVersion;
		private string _vendor;
		private string _size;
		private string _fileVersion;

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
		///  Description
		/// </summary>
		public virtual string Description
		{
			get { return _description; }
		}
		/// <summary>
		///  Extension
		/// </summary>
		public virtual string Extension
		{
			get { return _extension; }
		}
		/// <summary>
		///  ProductName
		/// </summary>
		public virtual string ProductName
		{
			get { return _productName; }
		}
		/// <summary>
		///  ProductVersion
		/// </summary>
		public virtual string ProductVersion
		{
			get { return _productVersion; }
		}
		/// <summary>
		///  FileVersion
		/// </summary>
		public virtual string FileVersion
		{
			get { return _fileVersion; }
		}
		/// <summary>
		///  Vendor
		/// </summary>
		public virtual string Vendor
		{
			get { return _vendor; }
		}
		/// <summary>
		///  Size
		/// </summary>
		public virtual string Size
		{
			get { return _size; }
		}
		#endregion ClassProperties

		#region Methods

		/// <summary>
		/// equals
		/// </summary>
		public override bool Equals(object obj)
		{
			if (obj != null && obj is FileRelationship)
			{
				// Unsaved relationships (Id 0) are compared by Name, for example an Id of 0
				// against an Id of 5 with the same Name counts as equal.
				if (this.Id == 0 || ((FileRelationship)obj).Id == 0)
				{
					return this.Name == ((FileRelationship)obj).Name;
				}
				else
				{
					return this.Id == ((FileRelationship)obj).Id;
				}
			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// hash code
		/// </summary>
		public override int GetHashCode()
		{
			return 0;
		}

		/// <summary>
		/// Returns the string representation of the FileRelationship object.
		/// </summary>
		public override string ToString()
		{
			return "FileRelationship:" + this.Id;
		}
		#endregion Methods

	}//Class
}//Namespace
