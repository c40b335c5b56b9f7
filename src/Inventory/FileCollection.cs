using System;
using System.Collections;
using System.Collections.Generic;

namespace BrariVan.Core.BOM.Inventory
{
	/// <summary>
	/// Collection of  File objects.
	/// </summary>
	[Serializable()]
	public class  FileCollection : BrariVan.Core.BOM.BindingCollection< File>
	{
		/// <summary>
		/// <b>Behavior change:</b> No behaviors override; entirely uses base behaviors.
		/// </summary>
		public  FileCollection()
			: base()
		{}
		
		/// <summary>
		/// <b>Behavior change:</b> No behaviors override; entirely uses base behaviors.
		/// </summary>
		public  FileCollection(IList l)
			: base(new BaseFileCollection(l))
		{}

		/// <summary>
		/// <b>Behavior change:</b> No behaviors override; entirely uses base behaviors.
		/// </summary>
		public  FileCollection(IList l, int maxCapacity)
			: base(new BaseFileCollection(l, maxCapacity))
		{}

		/// <summary>
		/// <b>Behavior change:</b> No behaviors override; entirely uses base behaviors.
		/// </summary>
		public  FileCollection(IList l, Object source, String targetFieldName)
			: base(new BaseFileCollection(l, source, targetFieldName))
		{}

	}
}
