/*
 * Allocation states numbered implicitly 0 to 4, with In as the default.
 */
namespace BrariVan.Core.BOM.Library
{
    public enum ResourceAllocationStatus
    {
        In,
        Out,
        Overdue,
        PendingIn,
        PendingOut
    }
}
