using System;
using System.Collections;

using Iesi.Collections.Generic;

namespace BrariVan.Core.BOM.Administration
{
	/// <summary>
	/// Internal storage type for DepartmentNumberInfoCollection, forwarding every constructor to
	/// BOMCollection.
	/// </summary>
	[Serializable()]
	internal class BaseDepartmentNumberInfoCollection : BOMCollection<DepartmentNumberInfo>
	{
		#region Constructors

		/// <summary>
		/// Initialize an empty BaseDepartmentNumberInfo collection.
		/// </summary>
		internal BaseDepartmentNumberInfoCollection() :
			base() { }

		/// <summary>
		/// Initialize a BaseDepartmentNumberInfo collection with a collection's values.
		/// </summary>
		internal BaseDepartmentNumberInfoCollection(IList l) :
			base(l) { }

		/// <summary>
		/// Initialize a BaseDepartmentNumberInfo collection with a collection's values and set a maximum capacity. 
		/// </summary>
		internal BaseDepartmentNumberInfoCollection(IList l, int maxCapacity) :
			base(l, maxCapacity) { }
		
		
		/// <summary>
		/// Passes the list, source and target field straight to BOMCollection.
		/// </summary>
		internal BaseDepartmentNumberInfoCollection(IList l, Object source, String targetFieldName) :
			base(l, source, targetFieldName) { }

		#endregion // Constructors
	}
}
