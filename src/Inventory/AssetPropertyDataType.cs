/*
 * Data types for asset property values, numbered explicitly from 1 to 10, so a zero value matches
 * no member.
 */
using System;

namespace BrariVan.Core.BOM.Inventory
{
    public enum AssetPropertyDataType
    {
        String = 1,
        DriveSize = 2,
        MemorySize = 3,
        CPUSpeed = 4,
        Bool = 5,
        TimeSpan = 6,
        NetworkSpeed = 7,
        PrinterSpeed = 8,
        PrinterResolution = 9,
        Integer = 10
    }
}
