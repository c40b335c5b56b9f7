using System;
using System.Linq;

namespace BrariVan.Core.BOM.Inventory
{
    /// <summary>
    /// Represents where an asset item that was edited originated
    /// ManualEntry = 0 - editted by user
    /// SoftDelete = 10 - item was soft deleted
    /// Audit = 99 - the edit came directly from an audit, possibly from multiple audits
    /// </summary>
    [Serializable]
    public enum ItemSource
    {
        /// <summary>
        /// Values are spaced apart (0, 10, 99), so they are fixed numbers, not an ordering.
        /// </summary>
        ManualEntry = 0,
        SoftDelete = 10,
        Audit = 99
    }
}
