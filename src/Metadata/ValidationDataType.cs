/*
 * Data types numbered 0 to 4 implicitly, with None set apart at 99.
 */
namespace BrariVan.Core.BOM.Metadata
{
    public enum ValidationDataType
    {
        Currency,
        Date,
        Double,
        Integer,
        String,
        None = 99
    }
}
