namespace BrariVan.Core.BOM.Inventory
{
    /// <summary>
    /// Maps to an AssetState for workflow control over consumable/durable assets.
    /// </summary>
    public enum AssetStateType
    {
        /// <summary>
        /// Zero, the default, is Active, so an unset state reads as active.
        /// </summary>
        Active = 0,

        Retired = 1
    }
}
