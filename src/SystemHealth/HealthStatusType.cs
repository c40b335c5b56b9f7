/*
 * Health states numbered explicitly 0 to 5, with Unknown as zero and the default.
 */
namespace BrariVan.Core.BOM.SystemHealth
{
    public enum HealthStatusType
    {
        Unknown = 0,
        Healthy = 1,
        Unhealthy = 2,
        Disabled = 3,
        Error = 4,
        NotSupported = 5
    }
}
