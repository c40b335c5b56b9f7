using System;
using System.Collections;
using System.Collections.Generic;

namespace BrariVan.Core.BOM.Inventory
{
	/// <summary>
	/// Collection of CapturedFile objects.
	/// </summary>
	[Serializable()]
	public class CapturedFileCollection : BrariVan.Core.BOM.BindingCollection< CapturedFile>
	{
		/// <summary>
		/// <b>Behavior change:</b> No behaviors override; entirely uses base behaviors.
		/// </summary>
		public CapturedFileCollection()
			: base()
		{}
		
		/// <summary>
		/// <b>Behavior change:</b> No behaviors override; entirely uses base behaviors.
		/// </summary>
		public CapturedFileCollection(IList l)
			: base(new BaseCapturedFileCollection(l))
		{}

		/// <summary>
		/// <b>Behavior change:</b> No behaviors override; entirely uses base behaviors.
		/// </summary>
		public CapturedFileCollection(IList l, int maxCapacity)
			: base(new BaseCapturedFileCollection(l, maxCapacity))
		{}

		/// <summary>
		/// <b>Behavior change:</b> No behaviors override; entirely uses base behaviors.
		/// </summary>
		public CapturedFileCollection(IList l, Object source, String targetFieldName)
			: base(new BaseCapturedFileCollection(l, source, targetFieldName))
		{}

	}
}
