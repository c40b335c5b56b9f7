/*
 * One bit per day, Sunday 1 through Saturday 64, so any set of days fits in one value; for
 * example, Monday | Friday is 34.
 */
using System;

namespace BrariVan.Core.BOM.HelpDesk
{
    [Flags]
    public enum WorkOrderScheduleWeekDays
    {
        Sunday = 1,
        Monday = 2,
        Tuesday = 4,
        Wednesday = 8,
        Thursday = 16,
        Friday = 32,
        Saturday = 64,
    }
}
