/*
 * Two implicitly numbered base platforms; PC is 0 and the default.
 */
namespace BrariVan.Core.BOM.Inventory
{
    public enum BaseOSType
    {
        PC,
        Mac
    }
}
