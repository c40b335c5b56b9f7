using System;
using System.Collections;

using Iesi.Collections.Generic;

namespace BrariVan.Core.BOM.Administration
{
	/// <summary>
	/// Internal storage type for PriorityInfoCollection; all constructors forward to BOMCollection.
	/// </summary>
	[Serializable()]
	internal class BasePriorityInfoCollection : BOMCollection<PriorityInfo>
	{
		#region Constructors

		/// <summary>
		/// Initialize an empty BasePriorityInfo collection.
		/// </summary>
		internal BasePriorityInfoCollection() :
			base() { }

		/// <summary>
		/// Initialize a BasePriorityInfo collection with a collection's values.
		/// </summary>
		internal BasePriorityInfoCollection(IList l) :
			base(l) { }

		/// <summary>
		/// Initialize a BasePriorityInfo collection with a collection's values and set a maximum capacity. 
		/// </summary>
		internal BasePriorityInfoCollection(IList l, int maxCapacity) :
			base(l, maxCapacity) { }
		
		
		/// <summary>
		/// Forwards the list, source and target field name to BOMCollection as they are.
		/// </summary>
		internal BasePriorityInfoCollection(IList l, Object source, String targetFieldName) :
			base(l, source, targetFieldName) { }

		#endregion // Constructors
	}
}
