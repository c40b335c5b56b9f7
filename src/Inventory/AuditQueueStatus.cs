/*
 * Fifteen implicitly numbered audit queue states, Requested 0 through PushFailed 14; inserting a
 * member shifts every later number.
 */
namespace BrariVan.Core.BOM.Inventory
{
    public enum AuditQueueStatus
    {
        Requested,
        Scheduled,
        Attempted,
        Started,
        Waiting,
        Released,
        Succeeded,
        Failed,
        NoIP,
        Validation,
        Update,
        MergeFailed,
        AuditFailed,
        AuditTimeout,
        PushFailed
    }
}
