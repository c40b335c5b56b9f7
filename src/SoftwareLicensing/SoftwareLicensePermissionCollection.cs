/*
 * A bindable list of SoftwareLicensePermission items that can wrap a
 * BaseSoftwareLicensePermissionCollection built over an existing IList.
 */
using System;
using System.Collections;

namespace BrariVan.Core.BOM.SoftwareLicensing
{
	[Serializable]
	public class SoftwareLicensePermissionCollection : BindingCollection<SoftwareLicensePermission>
	{
		public SoftwareLicensePermissionCollection()
		{
		}
		
		public SoftwareLicensePermissionCollection(IList l)
			: base(new BaseSoftwareLicensePermissionCollection(l))
		{
		}
		
		public SoftwareLicensePermissionCollection(IList l, int maxCapacity)
			: base(new BaseSoftwareLicensePermissionCollection(l, maxCapacity))
		{
		}
		
		/// <summary>
		/// Passes the owner object and target field name to the inner collection along with the
		/// list.
		/// </summary>
		public SoftwareLicensePermissionCollection(IList l, object source, string targetFieldName)
			: base(new BaseSoftwareLicensePermissionCollection(l, source, targetFieldName))
		{
		}
	}
}
