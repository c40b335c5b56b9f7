/*
 * Recipient kinds numbered 0 to 2; Staff is zero and the default.
 */
namespace BrariVan.Core.BOM.Notification
{
    public enum RecipientType
    {
        Staff = 0,
        User = 1,
        Approver = 2
    }
}
