/*
 * Typed internal list of AuditedSoftware items whose constructors only forward their arguments to
 * BOMCollection; AuditedSoftwareCollection wraps an instance as the store behind its
 * BindingCollection base.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace BrariVan.Core.BOM.Inventory
{
	/// <summary>
	/// Collection of AuditedSoftware objects.
	/// </summary>
	[Serializable()]
	internal class BaseAuditedSoftwareCollection : BrariVan.Core.BOM.BOMCollection< AuditedSoftware>
	{
		#region Constructor(s)

		internal BaseAuditedSoftwareCollection()
			: base()
		{}
		
		internal BaseAuditedSoftwareCollection(IList l)
			: base(l)
		{}

		/// <summary>
		/// maxCapacity is passed to the base as given, with no check here.
		/// </summary>
		internal BaseAuditedSoftwareCollection(IList l, int maxCapacity)
			: base(l, maxCapacity)
		{}

		internal BaseAuditedSoftwareCollection(IList l, Object source, String targetFieldName)
			: base(l, source, targetFieldName)
		{}

		#endregion
	}
}
