/*
 * Serializable reference kinds where Unknown is -1, so zero is ServiceLevelAgreement, a real kind
 * rather than unknown.
 */
using System;

namespace BrariVan.Core.BOM.Notification
{
    [Serializable()]
    public enum NotificationReferenceType
    {
        Unknown = -1,
        ServiceLevelAgreement = 0,
        License = 1,
        Solution = 2,
        WorkOrder = 3,
        Asset = 4
    }
}
