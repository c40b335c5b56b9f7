/*
 * Inventory categories with explicit consecutive values from Computer (0) to MemoryDevice (27), so
 * each number stays fixed even if members are reordered.
 */
using System;

namespace BrariVan.Core.BOM.Inventory
{
    public enum Category
    {
        Computer = 0,
        CPU = 1,
        Drive = 2,
        OperatingSystem = 3,
        HotFix = 4,
        Memory = 5,
        Port = 6,
        Novell = 7,
        Network = 8,
        GameController = 9,
        SoundCard = 10,
        Monitor = 11,
        Mouse = 12,
        Keyboard = 13,
        Printer = 14,
        VideoCard = 15,
        Modem = 16,
        NIC = 17,
        PhysicalDrive = 18,
        /// <summary>
        /// Other is 19, not the last value; IPAddress through MemoryDevice continue at 20 to 27.
        /// </summary>
        Other = 19,
        IPAddress = 20,
        MACAddress = 21,
        USB = 22,
        Imaging = 23,
        Router = 24,
        Switch = 25,
        Hub = 26,
        MemoryDevice = 27
    }
}
