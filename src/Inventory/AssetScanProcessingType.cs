/*
 * Scan processing choices; ValidForScanning is 0 and so the default.
 */
namespace BrariVan.Core.BOM.Inventory
{
    public enum AssetScanProcessingType
    {
        ValidForScanning = 0,
        WillNotBeScanned = 1
    }
}
