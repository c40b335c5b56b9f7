/*
 * Implicitly numbered 0 to 3: Incident, Assignment, then their template forms in the same order.
 */
namespace BrariVan.Core.BOM.HelpDesk
{
    public enum WorkOrderClassification
    {
        Incident,
        Assignment,

        IncidentTemplate,
        AssignmentTemplate
    }
}
