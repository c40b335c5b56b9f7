/*
 * Log event kinds numbered implicitly: Status 0, Info 1, Error 2.
 */
namespace BrariVan.Core.BOM.SystemLog
{
    public enum EventType
    {
        Status,
        Info,
        Error
    }
}
