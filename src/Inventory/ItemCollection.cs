/*
 * Typed bindable collection of Item, pairing a public BindingCollection wrapper with an internal
 * BOMCollection that each public constructor builds from the same arguments.
 */
using System.Collections;

namespace BrariVan.Core.BOM.Inventory
{
	[global::System.Serializable]
	public class ItemCollection : BindingCollection<Item>
	{
		/// <summary>
		/// Passes no inner collection; the base default constructor is used instead.
		/// </summary>
		public ItemCollection() {}

		public ItemCollection(IList l) : base(new BaseItemCollection(l)) { }

		public ItemCollection(IList l, int maxCapacity) : base(new BaseItemCollection(l, maxCapacity)) { }

		public ItemCollection(IList l, object source, string targetFieldName) : base(new BaseItemCollection(l, source, targetFieldName)) { }
	}

	[global::System.Serializable]
	internal class BaseItemCollection : BOMCollection<Item>
	{
		internal BaseItemCollection(){}

		internal BaseItemCollection(IList l) : base(l) {}

		internal BaseItemCollection(IList l, int maxCapacity) : base(l, maxCapacity) {}

		internal BaseItemCollection(IList l, object source, string targetFieldName) : base(l, source, targetFieldName) {}
	}
}
