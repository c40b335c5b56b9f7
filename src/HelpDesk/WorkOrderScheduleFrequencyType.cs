/*
 * Schedule frequencies, implicitly numbered 0 to 3 from Hourly to Monthly.
 */
namespace BrariVan.Core.BOM.HelpDesk
{
    public enum WorkOrderScheduleFrequencyType
    {
        Hourly,
        Daily,
        Weekly,
        Monthly
    }
}
