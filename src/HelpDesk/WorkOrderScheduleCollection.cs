/*
 * Provides a bindable collection of WorkOrderSchedule items. Each list-taking public constructor
 * builds a BaseWorkOrderScheduleCollection from its arguments and passes it to BindingCollection,
 * and that internal class forwards the same arguments to BOMCollection.
 */
namespace BrariVan.Core.BOM.HelpDesk
{
    using System;
    using System.Collections;

    [Serializable]
    public class WorkOrderScheduleCollection : BindingCollection<WorkOrderSchedule>
    {
        /// <summary>
        /// No inner collection is supplied here.
        /// </summary>
        public WorkOrderScheduleCollection() {}

        public WorkOrderScheduleCollection(IList l)
            : base(new BaseWorkOrderScheduleCollection(l)) {}

        /// <summary>
        /// maxCapacity is passed through without checks; its effect is decided by BOMCollection.
        /// </summary>
        public WorkOrderScheduleCollection(IList l, int maxCapacity)
            : base(new BaseWorkOrderScheduleCollection(l, maxCapacity)) {}

        public WorkOrderScheduleCollection(IList l, object source, string targetFieldName)
            : base(new BaseWorkOrderScheduleCollection(l, source, targetFieldName)) {}
    }

    [Serializable]
    class BaseWorkOrderScheduleCollection : BOMCollection<WorkOrderSchedule>
    {
        internal BaseWorkOrderScheduleCollection() {}

        internal BaseWorkOrderScheduleCollection(IList l)
            : base(l) {}

        internal BaseWorkOrderScheduleCollection(IList l, int maxCapacity)
            : base(l, maxCapacity) {}

        internal BaseWorkOrderScheduleCollection(IList l, object source, string targetFieldName)
            : base(l, source, targetFieldName) {}
    }
}
