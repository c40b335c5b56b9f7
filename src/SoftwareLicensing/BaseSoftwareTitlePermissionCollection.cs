/*
 * An internal typed BOMCollection of SoftwareTitlePermission items whose constructors only pass
 * the list, capacity, or owner object and target field name on to the base class.
 */
using System;
using System.Collections;

namespace BrariVan.Core.BOM.SoftwareLicensing
{
	[Serializable]
	internal class BaseSoftwareTitlePermissionCollection : BOMCollection<SoftwareTitlePermission>
	{
		internal BaseSoftwareTitlePermissionCollection()
		{
		}
		
		internal BaseSoftwareTitlePermissionCollection(IList l)
			: base(l)
		{
		}
		
		internal BaseSoftwareTitlePermissionCollection(IList l, int maxCapacity)
			: base(l, maxCapacity)
		{
		}
		
		internal BaseSoftwareTitlePermissionCollection(IList l, object source, string targetFieldName)
			: base(l, source, targetFieldName)
		{
		}
	}
}
