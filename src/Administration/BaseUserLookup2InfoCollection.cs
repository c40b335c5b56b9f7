using System;
using System.Collections;

using Iesi.Collections.Generic;

namespace BrariVan.Core.BOM.Administration
{
	/// <summary>
	/// Internal storage type for UserLookup2InfoCollection; it only forwards constructor arguments
	/// to BOMCollection.
	/// </summary>
	[Serializable()]
	internal class BaseUserLookup2InfoCollection : BOMCollection<UserLookup2Info>
	{
		#region Constructors

		/// <summary>
		/// Initialize an empty BaseUserLookup2Info collection.
		/// </summary>
		internal BaseUserLookup2InfoCollection() :
			base() { }

		/// <summary>
		/// Initialize a BaseUserLookup2Info collection with a collection's values.
		/// </summary>
		internal BaseUserLookup2InfoCollection(IList l) :
			base(l) { }

		/// <summary>
		/// Initialize a BaseUserLookup2Info collection with a collection's values and set a maximum capacity. 
		/// </summary>
		internal BaseUserLookup2InfoCollection(IList l, int maxCapacity) :
			base(l, maxCapacity) { }
		
		
		/// <summary>
		/// Forwards the list, source object and target field name to BOMCollection without checks.
		/// </summary>
		internal BaseUserLookup2InfoCollection(IList l, Object source, String targetFieldName) :
			base(l, source, targetFieldName) { }

		#endregion // Constructors
	}
}
