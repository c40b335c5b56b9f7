/*
 * Serializable send states numbered explicitly 0 to 4; Unknown is zero and the default.
 */
using System;

namespace BrariVan.Core.BOM.Notification
{
    [Serializable()]
    public enum MessageSendStatus
    {
        Unknown = 0,
        Pending = 1,
        Sending = 2,
        SendSuccess = 3,
        SendFailure = 4
    }
}
