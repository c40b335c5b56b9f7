/*
 * Serializable service kinds, implicitly numbered: Agent is 0, RemoteControl is 1.
 */
using System;

namespace BrariVan.Core.BOM.Inventory
{
    [Serializable]
    public enum ApplicationService
    {
        Agent,
        RemoteControl
    }
}
