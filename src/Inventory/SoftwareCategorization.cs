using System;

namespace BrariVan.Core.BOM.Inventory
{
    /// <summary>
    /// Software Categorization is based upon database enum values and cannot be changed
    /// </summary>
    [Serializable]
    public enum SoftwareCategorization
    {
        /// <summary>
        /// Alert is 38, not 4, so these values cannot be assumed to be consecutive.
        /// </summary>
        Audited = 1,
        Excluded = 2,
        Unidentified = 3,
        Alert = 38
    }
}
