/*
 * Note kinds numbered explicitly 0 to 3; IssueDescription is zero and thus the default.
 */
namespace BrariVan.Core.BOM.HelpDesk
{
    public enum WorkOrderNoteType
    {
        IssueDescription = 0,
        Resolution = 1,
        TechnicianNote = 2,
        EmailMessage = 3
    }
}
