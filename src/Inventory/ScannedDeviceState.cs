/*
 * Scanned device states numbered 0 to 3; New is zero and the default.
 */
namespace BrariVan.Core.BOM.Inventory
{
    public enum ScannedDeviceState
    {
        New = 0,
        MatchedToAsset = 1,
        MatchedToAssetByDiscoveryService = 2,
        Ignore = 3,
    }
}
