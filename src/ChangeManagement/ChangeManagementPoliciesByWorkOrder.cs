/*
 * Maps work orders to change management policies and compares keys with
 * WorkOrderIdEqualityComparer instead of WorkOrder's own equality.
 */
using System.Collections.Generic;
using BrariVan.Core.BOM.HelpDesk;

namespace BrariVan.Core.BOM.ChangeManagement
{
    public class ChangeManagementPoliciesByWorkOrder : Dictionary<WorkOrder, ChangeManagementPolicy>
    {
        public ChangeManagementPoliciesByWorkOrder()
            : base(new WorkOrderIdEqualityComparer())
        { }
    }
}
