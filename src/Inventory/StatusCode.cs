/*
 * Five implicitly numbered change states, Baseline 0 through Removed 4.
 */
namespace BrariVan.Core.BOM.Inventory
{
    public enum StatusCode
    {
        Baseline,
        UnModified,
        Modified,
        Added,
        Removed
    }
}
