/*
 * Internal BOMCollection of OperatingSchedule items that OperatingScheduleCollection wraps for
 * binding; its constructors forward the optional list, capacity limit, or owner object and field
 * name to BOMCollection unchanged.
 */
using System;
using System.Collections;

namespace BrariVan.Core.BOM.Administration
{
    [Serializable]
    internal class BaseOperatingScheduleCollection : BOMCollection<OperatingSchedule>
    {
        internal BaseOperatingScheduleCollection() : base()
        {
        }

        internal BaseOperatingScheduleCollection(IList l) : base(l)
        {
        }

        internal BaseOperatingScheduleCollection(IList l, int maxCapacity) : base(l, maxCapacity)
        {
        }

        internal BaseOperatingScheduleCollection(IList l, object source, string targetFieldName) : base(l, source, targetFieldName)
        {
        }
    }
}
