/*
 * Explicit values start at 4, so zero matches no member of this serializable enum.
 */
using System;

namespace BrariVan.Core.BOM.Inventory
{
    [Serializable]
    public enum SoftwareStatusCategorization
    {
        New = 4,
        Existing = 5,
        Removed = 6
    }
}
