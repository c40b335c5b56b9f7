/*
 * Combinable change flags; None is 0 and each other member is one bit, so Added | Modified is 3.
 */
using System;

namespace BrariVan.Core.BOM.Inventory
{
    [Flags]
    public enum ChangeStatus
    {
        None = 0,
        Added = 1,
        Modified = 2,
        Deleted = 4,
        Manual = 8,
        Resume = 16
    }
}
