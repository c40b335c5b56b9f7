/*
 * Actions on a scanned device, explicitly numbered 0 to 8; AddToInventory is zero, so an unset
 * value means that action.
 */
namespace BrariVan.Core.BOM.Inventory
{
    public enum ScannedDeviceActionType
    {
        AddToInventory = 0,
        DoNothing = 1,
        IgnoreAlways = 2,
        MatchToExistingAsset = 3,
        AcceptMatch = 4,
        MatchToDifferentAsset = 5,
        UnLinkFromAsset = 6,
        StopIgnoring = 7,
        DeleteFromInventory = 8
    }

}
