/*
 * Typed bindable collection of InstalledSoftware, made of a public BindingCollection wrapper
 * around an internal BOMCollection; each public constructor builds the inner collection with the
 * same arguments.
 */
using System.Collections;

namespace BrariVan.Core.BOM.Inventory
{
	[global::System.Serializable]
	public class InstalledSoftwareCollection : BindingCollection<InstalledSoftware>
	{
		/// <summary>
		/// Creates no inner collection and uses the base default constructor.
		/// </summary>
		public InstalledSoftwareCollection() {}

		public InstalledSoftwareCollection(IList l) : base(new BaseInstalledSoftwareCollection(l)) { }

		public InstalledSoftwareCollection(IList l, int maxCapacity) : base(new BaseInstalledSoftwareCollection(l, maxCapacity)) { }

		/// <summary>
		/// Takes a backing list, an owning object and the name of a field, handed unchanged to the
		/// inner collection.
		/// </summary>
		public InstalledSoftwareCollection(IList l, object source, string targetFieldName) : base(new BaseInstalledSoftwareCollection(l, source, targetFieldName)) { }
	}

	[global::System.Serializable]
	internal class BaseInstalledSoftwareCollection : BOMCollection<InstalledSoftware>
	{
		internal BaseInstalledSoftwareCollection(){}

		internal BaseInstalledSoftwareCollection(IList l) : base(l) {}

		internal BaseInstalledSoftwareCollection(IList l, int maxCapacity) : base(l, maxCapacity) {}

		internal BaseInstalledSoftwareCollection(IList l, object source, string targetFieldName) : base(l, source, targetFieldName) {}
	}
}
