using System;
using System.Collections;
using System.Collections.Generic;
using BrariVan.Utility.Common;

namespace BrariVan.Core.BOM.Inventory
{
	/// <summary>
	/// Strongly-typed list for the BO(s).
	/// </summary>
	[Serializable]
	internal class BaseAssetPropertyDefinitionCollection : BOMCollection<AssetPropertyDefinition>
	{
		/// <summary>
		/// The default constructor.
		/// </summary>
		internal BaseAssetPropertyDefinitionCollection() : base() {}

		/// <summary>
		/// Overridden to cast explicitly to the BO.
		/// </summary>
		/// <param name="l">list to use as the core</param>
		internal BaseAssetPropertyDefinitionCollection(IList l) : base(l) {}

		/// <summary>
		/// Overridden to cast explicitly to the BO.
		/// </summary>
		/// <param name="l">list to use as the core</param>
		/// <param name="maxCapacity">the maximum capacity for the list</param>
		internal BaseAssetPropertyDefinitionCollection(IList l, int maxCapacity) : base(l, maxCapacity) {}

		/// <summary>
		/// Overridden to cast explicitly to the BO.
		/// </summary>
		/// <param name="l">list to use as the core</param>
		/// <param name="source">source object to the collection - this will be used so that we can properly populate the target field</param>
		/// <param name="targetFieldName">the target field name</param>
		internal BaseAssetPropertyDefinitionCollection(IList l, object source, string targetFieldName) : base(l, source, targetFieldName) {}

	}
}
