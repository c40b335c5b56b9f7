/*
 * Marks a dashboard field as a time interval. DashboardViewDefinition treats the first interval
 * with IsTimeSliceDimension set as its time-slice dimension and leaves that interval out of
 * TimeIntervals.
 */
using System;
using DevExpress.Xpo;
using BrariVan.Core.DataAccess;

namespace BrariVan.Core.BOM.Dashboard
{
    [Serializable]
    [GenerateDAO(false,"BaseDimension.hbm.xml")]
    public class TimeInterval : BaseDimension
    {
        private bool _isTimeSliceDimension;


        #region Properties

        public virtual bool IsTimeSliceDimension
        {
            get { return _isTimeSliceDimension; }
            set { _isTimeSliceDimension = value; }
        }

        #endregion

     
        #region Object override

        public override string ToString()
        {
            return "TimeInterval:" + Id;
        }

        #endregion
    }
}
