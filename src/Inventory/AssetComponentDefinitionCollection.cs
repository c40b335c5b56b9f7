/*
 * Gives AssetComponentDefinition a bindable collection type. The public class wraps an internal
 * BOMCollection subclass, and each constructor forwards its list, capacity or
 * source-and-field-name arguments to the matching constructor of that inner collection.
 */
using System.Collections;

namespace BrariVan.Core.BOM.Inventory
{
	[global::System.Serializable]
	public class AssetComponentDefinitionCollection : BindingCollection<AssetComponentDefinition>
	{
		/// <summary>
		/// Unlike the other constructors, this one passes no inner collection and relies on the
		/// default BindingCollection constructor.
		/// </summary>
		public AssetComponentDefinitionCollection() {}

		public AssetComponentDefinitionCollection(IList l) : base(new BaseAssetComponentDefinitionCollection(l)) { }

		public AssetComponentDefinitionCollection(IList l, int maxCapacity) : base(new BaseAssetComponentDefinitionCollection(l, maxCapacity)) { }

		/// <summary>
		/// Form used by AssetComponentDefinition, which passes its own list, itself and the name of
		/// the child back-reference field.
		/// </summary>
		public AssetComponentDefinitionCollection(IList l, object source, string targetFieldName) : base(new BaseAssetComponentDefinitionCollection(l, source, targetFieldName)) { }
	}

	[global::System.Serializable]
	internal class BaseAssetComponentDefinitionCollection : BOMCollection<AssetComponentDefinition>
	{
		internal BaseAssetComponentDefinitionCollection(){}

		internal BaseAssetComponentDefinitionCollection(IList l) : base(l) {}

		internal BaseAssetComponentDefinitionCollection(IList l, int maxCapacity) : base(l, maxCapacity) {}

		internal BaseAssetComponentDefinitionCollection(IList l, object source, string targetFieldName) : base(l, source, targetFieldName) {}
	}
}
