/*
 * Bindable list of OperatingSchedule items with no extra members; a list passed to a constructor
 * is wrapped in BaseOperatingScheduleCollection, so a maximum count makes further adds throw, and
 * an owner and field name make each added item point back to that owner.
 */
using System;
using System.Collections;

namespace BrariVan.Core.BOM.Administration
{

    /// <summary>
    /// Provides a strongly typed, bindable collection of OperatingSchedule objects.
    /// </summary>
    [Serializable]
    public class OperatingScheduleCollection : BindingCollection<OperatingSchedule>
    {

        public OperatingScheduleCollection():base()
        {
        }

        public OperatingScheduleCollection(IList l) : base(new BaseOperatingScheduleCollection(l))
        {
        }

        public OperatingScheduleCollection(IList l, int maxCapacity) : base(new BaseOperatingScheduleCollection(l, maxCapacity))
        {
        }

        public OperatingScheduleCollection(IList l, object source, string targetFieldName) : base(new BaseOperatingScheduleCollection(l, source, targetFieldName))
        {
        }
    }
}
