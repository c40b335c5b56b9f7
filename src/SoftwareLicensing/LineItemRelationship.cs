using System;
using System.Xml.Serialization;

using BrariVan.Utility.Common;

namespace BrariVan.Core.BOM.SoftwareLicensing
{
	/// <summary>
	/// Represents an information about the LineItemRelationship that can be copied to the relationship object.  
	/// Use LineItemRelationship objects to display information about
	/// LineItemRelationships without concern for accidentally saving it to the database.  
	/// </summary>
	[System.SerializableAttribute()]
	[GenerateDAO(false, "SoftwareLicensingRelationships.hbm.xml")]
	public class LineItemRelationship:ICrossDomainRelationship, IClonableBOMObject
	{ 
		public LineItemRelationship() : base(){}
		private int _id;
		private string _productName;

		#region ClassProperties
		/// <summary>
		///  The unique identifier of Id.
		/// </summary>
		public virtual int Id
		{
			get { return _id; }
		}
		/// <summary>
		///  ProductName
		/// </summary>
		public virtual string ProductName
		{
			get { return _productName; }
		}
		#endregion ClassProperties

		#region Methods

		/// <summary>
		/// equals
		/// </summary>
		public override bool Equals(object obj)
		{
			if (obj != null && obj is LineItemRelationship)
			{
				// While either side is unsaved (Id 0), ProductName decides equality; once both
				// have Ids, Id alone decides it.
				if (this.Id == 0 || ((LineItemRelationship)obj).Id == 0)
				{
					return this.ProductName == ((LineItemRelationship)obj).ProductName;
				}
				else
				{
					return this.Id == ((LineItemRelationship)obj).Id;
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
		/// Returns the string representation of the LineItemRelationship object.
		/// </summary>
		public override string ToString()
		{
			return "LineItemRelationship:" + this.Id;
		}

		public object Clone()
		{
			return Clone(false);
		}

		/// <summary>
		/// The deepClone flag has no effect on the copy made here.
		/// </summary>
		public object Clone(System.Boolean deepClone)
		{
			return Clone(deepClone, false);
		}

		/// <summary>
		/// Both flags are ignored: the Id is always copied, even when clearId is true.
		/// </summary>
		public object Clone(System.Boolean deepClone, System.Boolean clearId)
		{
			LineItemRelationship clone = new LineItemRelationship();
			// The fields are private to this class, so they are copied directly because Id and
			// ProductName have no setters.
			clone._id = this._id;
			clone._productName = this._productName;
			return clone;
		}

		#endregion Methods
	}//Class
}//Namespace
