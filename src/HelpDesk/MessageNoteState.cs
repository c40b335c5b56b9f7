/*
 * Message note states with explicit numbers 0 to 4; Unknown is zero and so the default.
 */
namespace BrariVan.Core.BOM.HelpDesk
{
    public enum MessageNoteState
    {
        Unknown = 0,           
        Pending = 1,
        Queued = 2,
        Sent = 3,
        Received = 4
    }
}
