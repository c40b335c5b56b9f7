/*
 * Serializable storage kinds; None is zero, and the explicit values jump from Other (1) to
 * Baseline (34) and Differential (35).
 */
using System;

namespace BrariVan.Core.BOM.Inventory
{
    [Serializable]
    public enum AuditDataStorage
    {
        None = 0,
        Other = 1,

        Baseline = 34,
        Differential = 35
    }
}
