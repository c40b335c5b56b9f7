/*
 * Describes one dashboard view: its table, module, name, drill-across target, top-N setting and
 * default time slice, plus the dimensions, measures and time intervals it offers. Each collection
 * is wrapped on first read over a private ArrayList, passing this object and the name
 * "_dashboardViewDefinition" as owner and target field. TimeIntervals is a separate, cached copy
 * of the time intervals with the time-slice interval taken out. DefaultDimension, DefaultMeasure
 * and TimeSliceDimension each return the first flagged item or null.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using DevExpress.Xpo;
using BrariVan.Core.DataAccess;


namespace BrariVan.Core.BOM.Dashboard
{
    [Serializable]
    [GenerateDAO(false)]
    public class DashboardViewDefinition : IBOMObjectWithId
    {
        private int _id;
        private string _tableName;
        private string _moduleName;
        private TimeSlice _defaultTimeSlice;
        private DimensionCollection _dimensionsCollection;
        private TimeIntervalCollection _timeIntervalsWithTimeSliceCollection;
        private MeasureCollection _measuresCollection;
        private string _dashboardViewName;
        private string _drillAcrossView;
        private string _drillAcrossKeyField;
        private int _topNReport;
        /// <summary>
        /// These lists start as empty ArrayLists, and the lazy collection properties wrap them.
        /// </summary>
        private IList _dimensions = new ArrayList();
        private IList _timeIntervalsWithTimeSlice = new ArrayList();
        private IList _measures = new ArrayList();
        private TimeIntervalCollection _timeIntervals;
  
        #region Collection associations
        
        /// <summary>
        /// Private view of every time interval, the time-slice one included. TimeSliceDimension
        /// searches it and TimeIntervals copies from it.
        /// </summary>
        private TimeIntervalCollection TimeIntervalsWithTimeSlice
        {
         	get 
            {
				if (_timeIntervalsWithTimeSliceCollection == null)
                {
                    _timeIntervalsWithTimeSliceCollection = new TimeIntervalCollection(_timeIntervalsWithTimeSlice, this, "_dashboardViewDefinition");
                }
                
                return _timeIntervalsWithTimeSliceCollection; 
            
            }
        }

        public virtual TimeIntervalCollection TimeIntervals
        {
            get
            {
                // Built once and cached, so later changes to the underlying time intervals are not
                // reflected while _timeIntervals stays set. The copy uses the parameterless
                // constructor, so it carries no owner or capacity.
                if (_timeIntervals == null)
                {
                    _timeIntervals = new TimeIntervalCollection();
                    foreach (TimeInterval item in TimeIntervalsWithTimeSlice)
                    {
                    	_timeIntervals.Add(item);
                    }

                    // Only the first interval flagged IsTimeSliceDimension is taken out. For
                    // intervals A, B (flagged) and C, the result is A and C.
                    if(_timeIntervals.Contains(TimeSliceDimension))
                        _timeIntervals.Remove(TimeSliceDimension);
                }

                return _timeIntervals;
            }

        }
        
        #endregion
      
        #region Properties
        public virtual int Id
        {
            get { return _id; }
        }

        public virtual string TableName
        {
            get { return _tableName; }
            set { _tableName = value; }

        }

        public virtual string ModuleName
        {
            get { return _moduleName; }
            set { _moduleName = value; }
        }

        public virtual string DashboardViewName
        {
            get { return _dashboardViewName; }
            set { _dashboardViewName = value; }
        }

        public virtual string DrillAcrossView
        {
            get { return _drillAcrossView; }
            set { _drillAcrossView = value; }
        }
                    
        public virtual bool CanDrillAcross
        {
            // Null and the empty string both count as having no drill-across target.
            get { return !String.IsNullOrEmpty(DrillAcrossView); }
        }

        public virtual string DrillAcrossKeyField
        {
            get { return _drillAcrossKeyField; }
            set { _drillAcrossKeyField = value; }
        }

        public virtual int TopNReport
        {
            get { return _topNReport; }
            set { _topNReport = value; }
        }

        public virtual bool IsTopNReport
        {
            // Any value above zero turns top-N on; 0 and negative values leave it off.
            get { return _topNReport > 0; }
        }

        #endregion

    
        #region Collection associations

        public virtual DimensionCollection Dimensions
        {
            get 
            {

                if (_dimensionsCollection == null)
                {
                    _dimensionsCollection = new DimensionCollection(_dimensions, this, "_dashboardViewDefinition");
                }
                
                return _dimensionsCollection; 
            
            }
        }

        public virtual MeasureCollection Measures
        {
            get 
            {
                if (_measuresCollection == null)
                {
                    _measuresCollection = new MeasureCollection(_measures, this, "_dashboardViewDefinition");
                }

                return _measuresCollection; 
            
            }
        }

        public virtual TimeSlice DefaultTimeSlice
        {
            get { return _defaultTimeSlice; }
            set { _defaultTimeSlice = value; }
        }

        public virtual Dimension DefaultDimension
        {
            get
            {
                // When several dimensions are marked IsDefault, the first in list order wins; if
                // none is marked, the result is null.
                foreach (Dimension dimension in Dimensions)
                {
                    if (dimension.IsDefault)
                        return dimension;
                }

                return null;
            }
        }

        public virtual Measure DefaultMeasure
        {
            get
            {
                // Same rule as DefaultDimension: the first measure with IsDefault set, otherwise
                // null.
                foreach (Measure measure in Measures)
                {
                    if (measure.IsDefault)
                        return measure;
                }

                return null;
            }
        }

        public virtual TimeInterval TimeSliceDimension
        {
            get 
            {
                // Searches the full list rather than TimeIntervals. TimeIntervals has the
                // time-slice interval removed and would never find it.
                foreach (TimeInterval item in TimeIntervalsWithTimeSlice)
                {
                    if (item.IsTimeSliceDimension)
                        return item;
                }

                return null; 
            
            }
        }
        
        #endregion
       
        #region Object override

        public override string ToString()
        {
            // Id 3 gives "DashboardViewDefinition:3".
            return "DashboardViewDefinition:" + Id;
        }

        #endregion
   
    }
}
