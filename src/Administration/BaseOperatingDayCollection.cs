/*
 * Internal BOMCollection of OperatingDay items used as the inner list of OperatingDayCollection;
 * each constructor only forwards the list, the capacity, or the owner and field name to
 * BOMCollection.
 */
using System;
using System.Collections;

namespace BrariVan.Core.BOM.Administration
{
    [Serializable]
    internal class BaseOperatingDayCollection : BOMCollection<OperatingDay>
    {
        internal BaseOperatingDayCollection() : base()
        {
        }

        internal BaseOperatingDayCollection(IList l) : base(l)
        {
        }

        internal BaseOperatingDayCollection(IList l, int maxCapacity) : base(l, maxCapacity)
        {
        }

        internal BaseOperatingDayCollection(IList l, object source, string targetFieldName) : base(l, source, targetFieldName)
        {
        }
    }
}
