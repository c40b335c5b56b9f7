using System;
using BrariVan.Utility.Common;

namespace BrariVan.Core.BOM.Common
{
	/// <summary>
	/// A saved grid view layout.
	/// </summary>
	[Serializable()]
	[GenerateDAO(true)]
	public class GridView : IBOMObjectWithId, IClonableBOMObject
	{
		#region Private Fields

		private int _id;
		private string _name;
		private string _type;
		private int? _technicianId;
		private string _gridKey;
		private bool _active;
		/// <summary>
		/// New views start at version 1. LinkedViewId and MetaDataId default to -1, which stands
		/// apart from any real id.
		/// </summary>
		private int _version = 1;
		private int _linkedViewId = -1;
		private int _metaDataId = -1;
		private string _compressedLayout;
		private string _tableName;
		private string _module;
		private string _renderType;
		private int _displayOrder = 0;

		#endregion

		#region Constructors

		/// <summary>
		/// Initializes a new instance of the GridView class.
		/// </summary>
		public GridView() { }

		#endregion

#pragma warning disable 1591

		#region BrariVan.Core.BOM.BusinessObject properties

		public virtual int Id
		{
			get { return _id; }
		}

		public virtual string Name
		{
			get { return _name; }
			set { _name = value; }
		}

		/// <summary>
		/// Grid View Type for grid : example: jobs
		/// </summary>
		public virtual string Type
		{
			get { return _type; }
			set { _type = value; }
		}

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

		/// <summary>
		/// This property indicates the version of the view.
		/// </summary>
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

		/// <summary>
		/// This property indicates the linked default view.
		/// </summary>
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

		/// <summary>
		/// The compressed layout; an empty string is stored as null.
		/// </summary>
		public virtual string CompressedLayout
		{
			get { return _compressedLayout; }
			set 
			{
				// Empty is turned into null, so an empty layout is stored as null and an empty
				// value never reaches storage.
				_compressedLayout = value == string.Empty ? null : value;
			}
		}

		/// <summary>
		/// The uncompressed layout.
		/// </summary>
		public virtual string Layout
		{
			get
			{
				try
				{
					// Null or empty reads back as an empty string, never null.
					return string.IsNullOrEmpty(CompressedLayout) ?
						string.Empty :
						StringUtility.DecompressText(CompressedLayout);
				}
				catch
				{
					// If the stored text cannot be decompressed, the raw stored text is returned
					// as the layout instead of throwing.
					return CompressedLayout;
				}
			}

			set
			{
				// Setting an empty string passes through CompressedLayout, which turns it into
				// null.
				CompressedLayout = string.IsNullOrEmpty(value) ? string.Empty : StringUtility.CompressText(value);
			}
		}

		/// <summary>
		/// This property is for user reference to indicate the data source.<br></br>
		/// We are using a compressed layout for some of our grids.  In those situations
		/// the data source cannot be read from the layout string.  This parameter will hold
		/// the data source value in those situations where the value is not known some other way.
		/// <value>Datasource name (table, view or query) for the current grid</value>
		/// </summary>
		public virtual string TableName
		{
			get { return _tableName; }
			set { _tableName = value; }
		}

		/// <summary>
		/// This property is used to flag a view to a module. So only the view pertaining to the module
		/// will be displayed in the list.
		/// <value>Module name for the current grid</value>
		/// </summary>
		public virtual string Module
		{
			get { return _module; }
			set { _module = value; }
		}

		/// <summary>
		/// This property indicates the render type.
		/// </summary>
		public virtual string RenderType
		{
			get { return _renderType; }
			set { _renderType = value; }
		}

		#endregion

		#region Override Methods
		public override string ToString()
		{
			// Shows only the Id, which is 0 for a view that has no Id yet.
			return "GridView:" + this.Id;
		}

		#endregion

		#region ICloneable
		public object Clone()
		{
			return this.Clone(true, false);
		}
		public object Clone(bool deepClone)
		{
			return this.Clone(deepClone, false);
		}
		/// <summary>
		/// Copies every field, including the compressed layout string; with clearId set, the clone
		/// keeps Id 0 so it can be stored as a new view.
		/// </summary>
		public object Clone(bool deepClone, bool clearId)
		{
			GridView clone = new GridView();
			if (!clearId)
			{
				clone._id = this._id;
			}

			clone._name = this._name;
			clone._type = this._type;
			clone._technicianId = this._technicianId;
			clone._gridKey = this._gridKey;
			clone._active = this._active;
			clone._version = this._version;
			clone._linkedViewId = this._linkedViewId;
			clone._metaDataId = this._metaDataId;
			// The stored compressed text is copied as is, so the clone is not compressed again.
			clone._compressedLayout = this._compressedLayout;
			clone._tableName = this._tableName;
			clone._module = this._module;
			clone._renderType = this._renderType;
			clone._displayOrder = this._displayOrder;

			return clone;
		}

		#endregion  Clone

#pragma warning restore 1591
	}

	/// <summary>
	/// A collection of grid views.
	/// </summary>
	[Serializable()]
	public class GridViewCollection : BindingCollection<GridView>
	{
		/// <summary>
		/// Initializes a new instance of the GridViewCollection class.
		/// </summary>
		public GridViewCollection() : base() { }

		/// <summary>
		/// Initializes a new instance of the GridViewCollection class.
		/// </summary>
		/// <param name="l">The list of grid views.</param>
		public GridViewCollection(System.Collections.IList l)
			: base(new BaseGridViewCollection(l))
		{ }

		/// <summary>
		/// Initializes a new instance of the GridViewCollection class.
		/// </summary>
		/// <param name="l">The list of grid views.</param>
		/// <param name="maxCapacity">The maximum capacity of the collection.</param>
		public GridViewCollection(System.Collections.IList l, int maxCapacity)
			: base(new BaseGridViewCollection(l, maxCapacity))
		{ }

		/// <summary>
		/// Initializes a new instance of the GridViewCollection class.
		/// </summary>
		/// <param name="l">The list of grid views.</param>
		/// <param name="source">The owning object.</param>
		/// <param name="targetFieldName">The name of the owning field.</param>
		public GridViewCollection(System.Collections.IList l, object source, string targetFieldName)
			: base(new BaseGridViewCollection(l, source, targetFieldName))
		{ }

	}

	[Serializable()]
	internal class BaseGridViewCollection : BOMCollection<GridView>
	{
		internal BaseGridViewCollection() : base() { }
		internal BaseGridViewCollection(System.Collections.IList l) : base(l) { }
		internal BaseGridViewCollection(System.Collections.IList l, int maxCapacity) : base(l, maxCapacity) { }
		internal BaseGridViewCollection(System.Collections.IList l, object source, string targetFieldName) : base(l, source, targetFieldName) { }
	}
}
