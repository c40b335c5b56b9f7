using System;
using System.Collections.Generic;
using BrariVan.Utility.Common;
using System.Collections;

namespace BrariVan.Core.BOM.Administration
{
	/// <summary>This class represent a collection of <see cref="VendorInfo"/> objects.</summary>
	/// <summary>
	/// This class is the UI Binding collection for 
	/// <see cref="BaseVendorInfoCollection"/> class.
	/// </summary>    
	[Serializable()]
	public class VendorInfoCollection : BindingCollection<VendorInfo>, IClonableCollection
	{


		#region construction / initialization
		/// <summary>
		///  Default Constructor.
		/// </summary>        
		public VendorInfoCollection()
			: base()
		{
		}

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="l">List to add.</param>
		public VendorInfoCollection(System.Collections.IList l) : base(new BaseVendorInfoCollection(l))
		{
		}

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="l">List to add.</param>
		/// <param name="maxCapacity">max capacity indicator for the current collection.</param>
		public VendorInfoCollection(System.Collections.IList l, int maxCapacity)
			: base(new BaseVendorInfoCollection(l, maxCapacity))
		{
		}

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="l">List to add.</param>
		/// <param name="source">source object.</param>
		/// <param name="targetFieldName">Field mapped on the object.</param>
		public VendorInfoCollection(System.Collections.IList l, object source, string targetFieldName)
			: base(new BaseVendorInfoCollection(l, source, targetFieldName))
		{
		}

		#endregion

		#region Clone / Equals



		/// <summary>
		/// Create a complete clone of the object. No sharing will be done.
		/// </summary>
		/// <returns>The cloned object.</returns>
		public object Clone()
		{
			return this.Clone(true);
		}
		/// <summary>
		/// Create a complete clone of the object. No sharing will be done.
		/// </summary>
		/// <returns>The cloned object.</returns>
		/// <param name="deepClone">In case you want all inner objects to be cloned.</param>
		public object Clone(Boolean deepClone)
		{
			VendorInfoCollection clone = new VendorInfoCollection();

			// Capacity, source and target field are copied before the items are added, so the
			// clone's collection carries the same settings while it is filled.
			clone._bomCollection._maxCapacity = this._bomCollection._maxCapacity;
			clone._bomCollection._source = this._bomCollection._source;
			clone._bomCollection._targetFieldName = this._bomCollection._targetFieldName;

			foreach (VendorInfo obj in this)
			{
				// Every item is cloned rather than shared, so edits to the clone's vendors do not
				// reach the original's.
				clone.Add((VendorInfo)obj.Clone(deepClone));
			}
			return clone;
		}
		#endregion

		/// <summary>
		/// Builds a placeholder vendor whose name is the given key string, so the caller has an
		/// object to show where no real vendor exists.
		/// </summary>
		public override object GetNullRepresentation(String keyString)
		{
			VendorInfo nullObject = new VendorInfo(keyString);
			return nullObject;
		}


	}
	/// <summary>This class is the storage for 
	/// <see cref="VendorInfo"/> objects in a BOMCollection.</summary>
	[Serializable()]
	class BaseVendorInfoCollection : BOMCollection<VendorInfo>
	{

		#region construction / initialization
		/// <summary>
		/// Default Constructor.
		/// </summary>
		internal BaseVendorInfoCollection()
			: base()
		{

		}
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="l">List to add.</param>
		internal BaseVendorInfoCollection(System.Collections.IList l)
			: base(l)
		{
		}
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="l">List containing objects to be added.</param>
		/// <param name="maxCapacity">max capacity indicator for the current collection.</param>
		internal BaseVendorInfoCollection(System.Collections.IList l, int maxCapacity) :
			base(l, maxCapacity)
		{

		}
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="l">List containing objects to be added.</param>
		/// <param name="source">source object.</param>
		/// <param name="targetFieldName">Field mapped on the object.</param>
		internal BaseVendorInfoCollection(System.Collections.IList l, object source, string targetFieldName) :
			base(l, source, targetFieldName)
		{
		}

		#endregion
	}
}
