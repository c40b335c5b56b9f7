/*
 * Serializable address roles for a message, explicitly 0 to 4, with Unknown as zero.
 */
using System;

namespace BrariVan.Core.BOM.Notification
{
    [Serializable]
    public enum MessageAddressType
    {
        Unknown = 0,
        FromAddress = 1,
        ToAddress = 2,
        CcAddress = 3,
        BccAddress = 4
    }
}
