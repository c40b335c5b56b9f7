/*
 * Log contexts numbered implicitly 0 to 7, EmailRequestManagement through AssetMonitor; the
 * trailing comma adds no member.
 */
namespace BrariVan.Core.BOM.SystemLog
{
    public enum Context
    {
        EmailRequestManagement,
        ChangeManagement,
        WorkOrderLifecycle,
        DirectoryImporter,
        SystemHealth,
        ScheduledWorkOrders,
        ScheduledReports,
        AssetMonitor,
    }
}
