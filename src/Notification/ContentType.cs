/*
 * Only one content kind, MessageBody, which is zero and thus the default.
 */
namespace BrariVan.Core.BOM.Notification
{
    public enum ContentType
    {
        MessageBody = 0
    }
}
