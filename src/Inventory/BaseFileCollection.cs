/*
 * Internal BOMCollection of File items that FileCollection uses as its inner list; File here is
 * the inventory type in this namespace, not System.IO.File, since System.IO is not imported.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace BrariVan.Core.BOM.Inventory
{
	/// <summary>
	/// Collection of File objects.
	/// </summary>
	[Serializable()]
	internal class BaseFileCollection : BrariVan.Core.BOM.BOMCollection< File>
	{
		#region Constructor(s)

		internal BaseFileCollection()
			: base()
		{}
		
		internal BaseFileCollection(IList l)
			: base(l)
		{}

		internal BaseFileCollection(IList l, int maxCapacity)
			: base(l, maxCapacity)
		{}

		internal BaseFileCollection(IList l, Object source, String targetFieldName)
			: base(l, source, targetFieldName)
		{}

		#endregion
	}
}
