/*
 * Typed internal list of AuditQueue items that adds nothing to BOMCollection; AuditQueueCollection
 * builds one from its list arguments and hands it to its BindingCollection base as the inner
 * store.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace BrariVan.Core.BOM.Inventory
{
	/// <summary>
	/// Collection of AuditQueue objects.
	/// </summary>
	[Serializable()]
	internal class BaseAuditQueueCollection : BrariVan.Core.BOM.BOMCollection< AuditQueue>
	{
		#region Constructor(s)

		internal BaseAuditQueueCollection()
			: base()
		{}
		
		internal BaseAuditQueueCollection(IList l)
			: base(l)
		{}

		internal BaseAuditQueueCollection(IList l, int maxCapacity)
			: base(l, maxCapacity)
		{}

		/// <summary>
		/// The list, source object and field name go to BOMCollection unchanged.
		/// </summary>
		internal BaseAuditQueueCollection(IList l, Object source, String targetFieldName)
			: base(l, source, targetFieldName)
		{}

		#endregion
	}
}
