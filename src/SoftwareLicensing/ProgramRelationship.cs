using System;
using System.Xml.Serialization;

using BrariVan.Utility.Common;

namespace BrariVan.Core.BOM.SoftwareLicensing
{
	/// <summary>
	/// Represents an information about the ProgramRelationship that can be copied to the relationship object.  
	/// Use ProgramRelationship objects to display information about
	/// ProgramRelationships without concern for accidentally saving it to the database.  
	/// </summary>
	[System.SerializableAttribute()]
	[GenerateDAO(false, "SoftwareLicensingRelationships.hbm.xml")]
	public class ProgramRelationship:ICrossDomainRelationship
	{ 
		public ProgramRelationship() : base(){}
		private int _id;
		private string _softwareTitle;
		private string _publisher;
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
		///  SoftwareTitle
		/// </summary>
		public virtual string SoftwareTitle
		{
			get { return _softwareTitle; }
		}
		/// <summary>
		///  Publisher
		/// </summary>
		public virtual string Publisher
		{
			get { return _publisher; }
		}
		/// <summary>
		///  Version
		/// </summary>
		public virtual string Version
		{
			get { return _version; }
		}
		#endregion ClassProperties

		#region Methods

		/// <summary>
		/// equals
		/// </summary>
		public override bool Equals(object obj)
		{
			if (obj != null && obj is ProgramRelationship)
			{
				// Unsaved relationships (Id 0) are compared by SoftwareTitle text; saved ones are
				// compared by Id.
				if (this.Id == 0 || ((ProgramRelationship)obj).Id == 0)
				{
					return this.SoftwareTitle == ((ProgramRelationship)obj).SoftwareTitle;
				}
				else
				{
					return this.Id == ((ProgramRelationship)obj).Id;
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
			// Equals may match by Id or by SoftwareTitle, so every relationship shares one hash.
			return 0;
		}

		/// <summary>
		/// Returns the string representation of the ProgramRelationship object.
		/// </summary>
		public override string ToString()
		{
			return "ProgramRelationship:" + this.Id;
		}
		#endregion Methods

	}//Class
}//Namespace
