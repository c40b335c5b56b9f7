/*
 * Serializable origins of a property value, explicitly 0 to 3, with None as zero.
 */
using System;

namespace BrariVan.Core.BOM.Inventory
{
    [Serializable]
    public enum PropertyValueSource
    {
        None = 0,
        Audit = 1,
        Custom = 2,
        Sticky = 3
    }
}
