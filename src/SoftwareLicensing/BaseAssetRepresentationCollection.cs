/*
 * An internal typed BOMCollection of AssetRepresentation items whose constructors only pass the
 * list, capacity, or owner object and field name on to the base class.
 */
using System;
using System.Collections;

namespace BrariVan.Core.BOM.SoftwareLicensing
{
	[Serializable]
	internal class BaseAssetRepresentationCollection : BOMCollection<AssetRepresentation>
	{
		internal BaseAssetRepresentationCollection()
		{
		}
		
		internal BaseAssetRepresentationCollection(IList l)
			: base(l)
		{
		}
		
		internal BaseAssetRepresentationCollection(IList l, int maxCapacity)
			: base(l, maxCapacity)
		{
		}
		
		internal BaseAssetRepresentationCollection(IList l, object source, string targetFieldName)
			: base(l, source, targetFieldName)
		{
		}
	}
}
