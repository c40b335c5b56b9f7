/*
 * Plain data record describing a saved grid view: its name, type, technician, grid key, active
 * flag, version, display order, linked view, metadata, table, module and render type. Every
 * property except Id reads and writes its field directly, with no checks and no change events.
 */
using System;
using BrariVan.Core.DataAccess;
using BrariVan.Utility.Filter;
using BrariVan.Utility.Common;

namespace BrariVan.Core.BOM
{
	[Serializable]
	public class GridViewInfo : IBOMInfoObjectWithId
	{
		#region Private member variables

		private int _id;
		private string _name;
		private string _type;
		private int? _technicianId;
		private string _gridKey;
		private bool _active;
		/// <summary>
		/// A new record starts at version 1 rather than 0.
		/// </summary>
		private int _version = 1;
		/// <summary>
		/// Starts at -1 instead of the int default of 0, as does _metaDataId.
		/// </summary>
		private int _linkedViewId = -1;
		private int _displayOrder;
		private int _metaDataId = -1;
		private string _tableName;
		private string _module;
		private string _renderType;
		#endregion

		#region Constructors

		public GridViewInfo()
		{
		}

		#endregion

		#region Public members

		#region Properties

		#region Direct database table columns

		/// <summary>
		/// No member of this class assigns _id, so on a new instance it reads 0.
		/// </summary>
		public virtual int Id
		{
			get { return _id; }
		}

		public virtual string Name
		{
			get { return _name; }
			set { _name = value; }
		}

		public virtual string Type
		{
			get { return _type; }
			set { _type = value; }
		}

		/// <summary>
		/// Nullable, so a view can carry no technician at all.
		/// </summary>
		public virtual int? TechnicianId
		{
			get { return _technicianId; }
			set { _technicianId = value; }
		}

		public virtual string GridKey
		{
			get { return _gridKey; }
			set { _gridKey = value; }
		}

		public virtual bool Active
		{
			get { return _active; }
			set { _active = value; }
		}

		public int Version
		{
			get { return _version; }
			set { _version = value; }
		}

		public int DisplayOrder
		{
			get { return _displayOrder; }
			set { _displayOrder = value; }
		}

		public int LinkedViewId
		{
			get { return _linkedViewId; }
			set { _linkedViewId = value; }
		}

		public int MetaDataId
		{
			get { return _metaDataId; }
			set { _metaDataId = value; }
		}

		public virtual string TableName
		{
			get { return _tableName; }
			set { _tableName = value; }
		}

		public virtual string Module
		{
			get { return _module; }
			set { _module = value; }
		}

		public virtual string RenderType
		{
			get { return _renderType; }
			set { _renderType = value; }
		}

		#endregion

		#endregion

		#region Required overrides and base implementations

		public override string ToString()
		{
			// For example, Id 3 prints as "GridViewInfo:3".
			return "GridViewInfo:" + this.Id;
		}

		#endregion

		#endregion
	}
}
