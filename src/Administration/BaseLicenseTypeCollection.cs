/*
 * Internal BOMCollection of LicenseType items that LicenseTypeCollection wraps; its constructors
 * pass straight through, so capacity limits and owner-field wiring come from BOMCollection.
 */
using System;
using System.Collections;

namespace BrariVan.Core.BOM.Administration
{
    [Serializable]
    internal class BaseLicenseTypeCollection : BOMCollection<LicenseType>
    {
        internal BaseLicenseTypeCollection() : base()
        {
        }

        internal BaseLicenseTypeCollection(IList l) : base(l)
        {
        }

        internal BaseLicenseTypeCollection(IList l, int maxCapacity) : base(l, maxCapacity)
        {
        }

        internal BaseLicenseTypeCollection(IList l, object source, string targetFieldName) : base(l, source, targetFieldName)
        {
        }
    }
}
