/*
 * An internal typed BOMCollection of SoftwareLicensePermission items whose constructors only pass
 * the list, capacity, or owner object and target field name straight on to the base class.
 */
using System;
using System.Collections;

namespace BrariVan.Core.BOM.SoftwareLicensing
{
	[Serializable]
	internal class BaseSoftwareLicensePermissionCollection : BOMCollection<SoftwareLicensePermission>
	{
		internal BaseSoftwareLicensePermissionCollection()
		{
		}
		
		internal BaseSoftwareLicensePermissionCollection(IList l)
			: base(l)
		{
		}
		
		internal BaseSoftwareLicensePermissionCollection(IList l, int maxCapacity)
			: base(l, maxCapacity)
		{
		}
		
		internal BaseSoftwareLicensePermissionCollection(IList l, object source, string targetFieldName)
			: base(l, source, targetFieldName)
		{
		}
	}
}
