using System;
using BrariVan.Core.BOM.Administration;

namespace BrariVan.Core.BOM.HelpDesk
{
	/// <summary>
	/// Represents an object containing asset information.
	/// </summary>
	[Serializable, GenerateDAO(false)]
	public class WorkOrderAssetInfo : IBOMObjectWithId
	{
		/// <summary>
		/// Read-only snapshot of asset data linked to a work order. No field has a setter, so
		/// values come only from outside population.
		/// </summary>
		private int _id;
		private string _name;
		private string _identifier;
		private string _localizedAssetTypeName;
		private string _department;
		private string _departmentNumber;
		private string _location;
		private string _manufacturer;
		private string _model;
		private string _graphic;
		private string _custom1;
		private string _custom2;

		public WorkOrderAssetInfo()
		{
		}

		/// <summary>
		/// Gets the internal ID associated with this asset.
		/// </summary>
		public virtual int Id { get { return _id; } }

		/// <summary>
		/// Gets the name of the asset.
		/// </summary>
		public virtual string Name { get { return _name; } }

		/// <summary>
		/// Gets the user-defined identifier of the asset.
		/// </summary>
		public virtual string Identifier { get { return _identifier; } }

		/// <summary>
		/// Gets the localized user-defined asset type name of the asset.
		/// </summary>
		public virtual string LocalizedAssetTypeName { get { return _localizedAssetTypeName; } }

		/// <summary>
		/// Gets the department to which the asset belongs.
		/// </summary>
		public virtual DepartmentInfo Department
		{
			get
			{
				// Null and empty department text both yield null rather than an info object. A new
				// DepartmentInfo is built on every read, so reference comparisons between reads
				// fail.
				if (string.IsNullOrEmpty(this._department))
				{
					return null;
				}
				
				return new DepartmentInfo(this._department);
			} 
		}

		/// <summary>
		/// Gets the department number to which the asset belongs.
		/// </summary>
		public virtual DepartmentNumberInfo DepartmentNumber
		{
			get
			{
				// Same rule as Department: an empty or null number gives null, and every read
				// creates a fresh object.
				if (string.IsNullOrEmpty(this._departmentNumber))
				{
					return null;
				}

				return new DepartmentNumberInfo(this._departmentNumber);
			}
		}

		/// <summary>
		/// Gets the location to which the asset belongs.
		/// </summary>
		public virtual LocationInfo Location
		{
			get
			{
				// An empty or null location gives null; otherwise every read creates a new
				// LocationInfo.
				if (string.IsNullOrEmpty(this._location))
				{
					return null;
				}
				
				return new LocationInfo(this._location);
			}
		}

		/// <summary>
		/// Gets the manufacturer name of the asset.
		/// </summary>
		public virtual string Manufacturer { get { return _manufacturer; } }

		/// <summary>
		/// Gets the model name of the asset.
		/// </summary>
		public virtual string Model { get { return _model; } }

		/// <summary>
		/// Gets the display image of the asset.
		/// </summary>
		public virtual string Graphic { get { return _graphic; } }

		/// <summary>
		/// Gets the value of the first custom field of the asset.
		/// </summary>
		public virtual string Custom1 { get { return _custom1; } }

		/// <summary>
		/// Gets the value of the second custom field of the asset.
		/// </summary>
		public virtual string Custom2 { get { return _custom2; } }

		/// <summary>
		/// Returns an asset in the format to display in string representations.
		/// </summary>
		/// <returns></returns>
		public override string ToString()
		{
			return "WorkOrderAssetInfo:" + this.Id;
		}
	}
}
