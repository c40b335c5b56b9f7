/*
 * Keeps work order permissions in a bindable collection and adds a lookup by id. The constructors
 * wrap a BaseWorkOrderPermissionCollection built from the given arguments.
 */
namespace BrariVan.Core.BOM.HelpDesk
{
    using System;
    using System.Collections;

    [Serializable]
    public class WorkOrderPermissionCollection : BindingCollection<WorkOrderPermission>
    {
        /// <summary>
        /// Finds this instance by work order id.
        /// </summary>
        public WorkOrderPermission FindByWorkOrderId(int workOrderId)
        {
            // Stays null when nothing matches, including on an empty collection.
            WorkOrderPermission workIncidentPermission = null;

            foreach (WorkOrderPermission tmpWorkIncidentPermission in this)
            {
                // Compares each permission's own Id with workOrderId and stops at the first match,
                // so with duplicate ids the earliest one is returned.
                if (tmpWorkIncidentPermission.Id == workOrderId)
                {
                    workIncidentPermission = tmpWorkIncidentPermission;
                    break;
                }
            }

            return workIncidentPermission;
        }

        public WorkOrderPermissionCollection() {}

        public WorkOrderPermissionCollection(IList l)
            : base(new BaseWorkOrderPermissionCollection(l)) {}

        public WorkOrderPermissionCollection(IList l, int maxCapacity)
            : base(new BaseWorkOrderPermissionCollection(l, maxCapacity)) {}

        public WorkOrderPermissionCollection(IList l, object source, string targetFieldName)
            : base(new BaseWorkOrderPermissionCollection(l, source, targetFieldName)) {}
    }
}
