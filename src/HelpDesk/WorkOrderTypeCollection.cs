/*
 * Stores work order types in a bindable collection with a lookup by name. The constructors wrap a
 * BaseIncidentTypeCollection built from the given arguments.
 */
namespace BrariVan.Core.BOM.HelpDesk
{
    using System;
    using System.Collections;

    [Serializable]
    public class WorkOrderTypeCollection : BindingCollection<WorkOrderType>
    {
        public bool TryGet(string name, out WorkOrderType workOrderType)
        {
            bool tryGetResult = false;
            workOrderType = null;

            // The loop does not stop at a match, so with duplicate names the last matching type is
            // returned; no match leaves null and false.
            foreach (WorkOrderType tmpWorkOrderType in this)
            {
                // Uses ordinal, case-sensitive comparison.
                if (tmpWorkOrderType.Name == name)
                {
                    workOrderType = tmpWorkOrderType;
                    tryGetResult = true;
                }
            }

            return tryGetResult;
        }

        public WorkOrderTypeCollection() {}

        public WorkOrderTypeCollection(IList l)
            : base(new BaseIncidentTypeCollection(l)) {}

        public WorkOrderTypeCollection(IList l, int maxCapacity)
            : base(new BaseIncidentTypeCollection(l, maxCapacity)) {}

        public WorkOrderTypeCollection(IList l, object source, string targetFieldName)
            : base(new BaseIncidentTypeCollection(l, source, targetFieldName)) {}
    }
}
