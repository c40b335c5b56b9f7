/*
 * Three implicitly numbered event kinds, 0 to 2, with AutoEscalation as the default.
 */
namespace BrariVan.Core.BOM.HelpDesk
{
    public enum WorkOrderEventType
    {
        AutoEscalation, 
        ExpectedCompletionInfraction,
        PolicyDueInfraction
    }
}
