/*
 * A bindable list of SoftwareTitlePermission items that can wrap a
 * BaseSoftwareTitlePermissionCollection built over an existing IList.
 */
using System;
using System.Collections;

namespace BrariVan.Core.BOM.SoftwareLicensing
{
	[Serializable]
	public class SoftwareTitlePermissionCollection : BindingCollection<SoftwareTitlePermission>
	{
		public SoftwareTitlePermissionCollection()
		{
		}
		
		public SoftwareTitlePermissionCollection(IList l)
			: base(new BaseSoftwareTitlePermissionCollection(l))
		{
		}
		
		public SoftwareTitlePermissionCollection(IList l, int maxCapacity)
			: base(new BaseSoftwareTitlePermissionCollection(l, maxCapacity))
		{
		}
		
		/// <summary>
		/// Passes the owner object and target field name to the inner collection along with the
		/// list.
		/// </summary>
		public SoftwareTitlePermissionCollection(IList l, object source, string targetFieldName)
			: base(new BaseSoftwareTitlePermissionCollection(l, source, targetFieldName))
		{
		}
	}
}
