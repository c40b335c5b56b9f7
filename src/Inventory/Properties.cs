/*
 * Asset property identifiers with explicit consecutive values 0 to 41; some entries carry a
 * comment naming a data type that matches an AssetPropertyDataType member.
 */
using System;

namespace BrariVan.Core.BOM.Inventory
{
    public enum Properties
    {
        Address = 0,
        Bios = 1,
        BiosDate = 2,
        BiosName = 3,
        Capacity = 4,
        Card = 5,
        Chipset = 6,
        CPUFamily = 7,
        CPUModel = 8,
        CPUStepping = 9,
        CPUVendorInfo = 10,
        Default = 11,
        Description = 12,
        Domain = 13,

        //TimeSpan
        DriverDate = 14,

        /// <summary>
        /// DriverProvider resumes at 15 right after DriverDate, so the TimeSpan comment above
        /// covers DriverDate only.
        /// </summary>
        DriverProvider = 15,
        DriverVersion = 16,
        FileSystem = 17,

        Free = 18,

        Installed = 19,
        InstalledBy = 20,
        InstalledDate = 21,

        IPAddress = 22,
        IPXVersion = 23,
        MACAddress = 24,
        Manufacturer = 25,

        //MemorySize
        Memory = 26,

        Model = 27,
        Name = 28,
        Path = 29,
        Port = 30,
        ProductId = 31,
        Quantity = 32,
        SerialNumber = 33,
        ServicePack = 34,
        ServiceTag = 35,
        ShellVersion = 36,
        //CPUSpeed
        Speed = 37,
        /// <summary>
        /// Type is 38, right after Speed; the CPUSpeed comment above covers Speed only.
        /// </summary>
        Type = 38,

        /// <summary>
        /// User, Vendor and Version take 39 to 41 and end the range, so a new property would take
        /// 42.
        /// </summary>
        User = 39,
        Vendor = 40,
        Version = 41
    }
}
