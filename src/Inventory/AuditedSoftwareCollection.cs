using System;
using System.Collections;
using System.Collections.Generic;

namespace BrariVan.Core.BOM.Inventory
{
	/// <summary>
	/// Collection of AuditedSoftware objects.
	/// </summary>
	[Serializable()]
	public class AuditedSoftwareCollection : BrariVan.Core.BOM.BindingCollection< AuditedSoftware>
	{
		/// <summary>
		/// <b>Behavior change:</b> No behaviors override; entirely uses base behaviors.
		/// </summary>
		public AuditedSoftwareCollection()
			: base()
		{}
		
		/// <summary>
		/// <b>Behavior change:</b> No behaviors override; entirely uses base behaviors.
		/// </summary>
		public AuditedSoftwareCollection(IList l)
			: base(new BaseAuditedSoftwareCollection(l))
		{}

		/// <summary>
		/// <b>Behavior change:</b> No behaviors override; entirely uses base behaviors.
		/// </summary>
		public AuditedSoftwareCollection(IList l, int maxCapacity)
			: base(new BaseAuditedSoftwareCollection(l, maxCapacity))
		{}

		/// <summary>
		/// <b>Behavior change:</b> No behaviors override; entirely uses base behaviors.
		/// </summary>
		public AuditedSoftwareCollection(IList l, Object source, String targetFieldName)
			: base(new BaseAuditedSoftwareCollection(l, source, targetFieldName))
		{}

	}
}
