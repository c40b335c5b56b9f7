/*
 * Typed internal list of CapturedFile items with no behavior beyond BOMCollection;
 * CapturedFileCollection creates one in each of its list-taking constructors and wraps it as its
 * inner store.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace BrariVan.Core.BOM.Inventory
{
	/// <summary>
	/// Collection of CapturedFile objects.
	/// </summary>
	[Serializable()]
	internal class BaseCapturedFileCollection : BrariVan.Core.BOM.BOMCollection< CapturedFile>
	{
		#region Constructor(s)

		internal BaseCapturedFileCollection()
			: base()
		{}
		
		internal BaseCapturedFileCollection(IList l)
			: base(l)
		{}

		internal BaseCapturedFileCollection(IList l, int maxCapacity)
			: base(l, maxCapacity)
		{}

		/// <summary>
		/// All three arguments reach BOMCollection as given.
		/// </summary>
		internal BaseCapturedFileCollection(IList l, Object source, String targetFieldName)
			: base(l, source, targetFieldName)
		{}

		#endregion
	}
}
