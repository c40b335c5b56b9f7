/*
 * Six implicitly numbered metadata keys, Label 0 through AccessibleDefaultActionDescription 5.
 */
namespace BrariVan.Core.BOM.Metadata
{
    public enum MetadataKey
    {
        Label,
        Help,
        Tooltip,
        Mask,
        AccessibleName,
        AccessibleDefaultActionDescription
    }
}
