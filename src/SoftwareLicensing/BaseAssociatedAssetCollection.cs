/*
 * An internal typed BOMCollection of AssociatedAsset items whose constructors only pass the list,
 * capacity, or owner object and field name on to the base class.
 */
using System;
using System.Collections;

namespace BrariVan.Core.BOM.SoftwareLicensing
{
	[Serializable]
	internal class BaseAssociatedAssetCollection : BOMCollection<AssociatedAsset>
	{
		internal BaseAssociatedAssetCollection()
		{
		}
		
		internal BaseAssociatedAssetCollection(IList l)
			: base(l)
		{
		}
		
		internal BaseAssociatedAssetCollection(IList l, int maxCapacity)
			: base(l, maxCapacity)
		{
		}
		
		internal BaseAssociatedAssetCollection(IList l, object source, string targetFieldName)
			: base(l, source, targetFieldName)
		{
		}
	}
}
