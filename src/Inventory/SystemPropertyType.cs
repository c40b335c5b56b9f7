/*
 * None is 0; RemoteControlEnabled takes 1 implicitly as the next value.
 */
using System;

namespace BrariVan.Core.BOM.Inventory
{
    [Serializable]
    public enum SystemPropertyType
    {
        None = 0,
        RemoteControlEnabled
    }
}
