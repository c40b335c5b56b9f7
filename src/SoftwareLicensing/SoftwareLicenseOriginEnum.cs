/*
 * License origins numbered explicitly 1 to 4, so zero matches no member.
 */
namespace BrariVan.Core.BOM.SoftwareLicensing
{
    public enum SoftwareLicenseOriginEnum
    {
        Original = 1,
        Renewed = 2,
        Upgraded = 3,
        Migrated = 4
    }
}
