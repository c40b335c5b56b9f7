using System;
using System.Collections;
using System.Collections.Generic;

namespace BrariVan.Core.BOM.Inventory
{
	/// <summary>
	/// Collection of AuditQueue objects.
	/// </summary>
	[Serializable()]
	public class AuditQueueCollection : BrariVan.Core.BOM.BindingCollection< AuditQueue>
	{
		/// <summary>
		/// <b>Behavior change:</b> No behaviors override; entirely uses base behaviors.
		/// </summary>
		public AuditQueueCollection()
			: base()
		{}
		
		/// <summary>
		/// <b>Behavior change:</b> No behaviors override; entirely uses base behaviors.
		/// </summary>
		public AuditQueueCollection(IList l)
			: base(new BaseAuditQueueCollection(l))
		{}

		/// <summary>
		/// <b>Behavior change:</b> No behaviors override; entirely uses base behaviors.
		/// </summary>
		public AuditQueueCollection(IList l, int maxCapacity)
			: base(new BaseAuditQueueCollection(l, maxCapacity))
		{}

		/// <summary>
		/// <b>Behavior change:</b> No behaviors override; entirely uses base behaviors.
		/// </summary>
		public AuditQueueCollection(IList l, Object source, String targetFieldName)
			: base(new BaseAuditQueueCollection(l, source, targetFieldName))
		{}

	}
}
