/*
 * Content roles; NoRole is 0 and the default, and WorkorderAssigment is 1.
 */
namespace BrariVan.Core.BOM.Notification
{
    public enum ContentRoleType
    {
        NoRole = 0,
        WorkorderAssigment = 1
    }
}
