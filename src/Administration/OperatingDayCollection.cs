/*
 * Bindable list of OperatingDay items with a lookup by OperatingDayOfWeek; constructors that take
 * a list wrap it in BaseOperatingDayCollection, so BOMCollection's rules apply to changes made
 * through the binding list.
 */
using System;
using System.Collections;

namespace BrariVan.Core.BOM.Administration
{

    /// <summary>
    /// Provides a strongly typed, bindable collection of OperatingDay objects.
    /// </summary>
    [Serializable]
    public class OperatingDayCollection : BindingCollection<OperatingDay>
    {
        /// <summary>
        /// Scans in list order and returns the first day whose DayOfWeek matches; if none matches
        /// it throws ArgumentException naming the missing day, so callers must check for presence
        /// first when a day may be absent.
        /// </summary>
        public OperatingDay this[OperatingDayOfWeek operatingDayOfWeek]
        {
            get
            {
                foreach (OperatingDay operatingDay in this)
                {
                    if (operatingDayOfWeek == operatingDay.DayOfWeek)
                    {
                        return operatingDay;
                    }
                }
                throw new ArgumentException(string.Format("Operating day not found: {0}", operatingDayOfWeek), "operatingDayOfWeek");
            }
        }

        public OperatingDayCollection():base()
        {
        }

        public OperatingDayCollection(IList l) : base(new BaseOperatingDayCollection(l))
        {
        }

        public OperatingDayCollection(IList l, int maxCapacity) : base(new BaseOperatingDayCollection(l, maxCapacity))
        {
        }

        public OperatingDayCollection(IList l, object source, string targetFieldName) : base(new BaseOperatingDayCollection(l, source, targetFieldName))
        {
        }
    }
}
