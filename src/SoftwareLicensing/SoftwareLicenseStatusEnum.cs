/*
 * License statuses numbered 1 to 3; a zero value matches none of them.
 */
namespace BrariVan.Core.BOM.SoftwareLicensing
{
    public enum SoftwareLicenseStatusEnum
    {
        Active = 1,
        Retired = 2,
        Expired = 3
    }
}
