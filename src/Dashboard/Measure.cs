/*
 * Describes one measurable field of a dashboard view: data type, name, localized name, owning
 * view, aggregated field name, aggregation type, an SQL criteria string and a default flag. It
 * repeats BaseDimension's first fields rather than deriving from it.
 * DashboardViewDefinition.DefaultMeasure returns the first measure whose flag is set.
 */
using System;
using DevExpress.Xpo;
using BrariVan.Core.DataAccess;

namespace BrariVan.Core.BOM.Dashboard
{
    [Serializable]
    [GenerateDAO(false)]
    public class Measure : IBOMObjectWithId
    {
        private int _id;
        private string _dataType;
        private string _fieldName;
        private string _localizedFieldName;
        /// <summary>
        /// Named like the field in BaseDimension, so it matches the target field name
        /// DashboardViewDefinition passes to its measure collection. Both Id and this property have
        /// getters only.
        /// </summary>
        private DashboardViewDefinition _dashboardViewDefinition;
        private string _aggregatedFieldName;
        private AggregatedType _aggregatedType;
        private string _sQLCriteria;
        private bool _isDefault;

        #region Properties
        public virtual int Id
        {
            get { return _id; }
        } 

        public virtual string DataType
        {
            get { return _dataType; }
            set { _dataType = value; }

        }

        public virtual string FieldName
        {
            get { return _fieldName; }
            set { _fieldName = value; }
        }

        public virtual string LocalizedFieldName
        {
            get { return _localizedFieldName; }
        }

        public virtual DashboardViewDefinition DashboardViewDefinition
        {
            get { return _dashboardViewDefinition; }
        }
        
        public virtual string AggregatedFieldName
        {
            get { return _aggregatedFieldName; }
            set { _aggregatedFieldName = value; }
        }
        public virtual AggregatedType AggregatedType
        {
            get { return _aggregatedType; }
            set { _aggregatedType = value; }
        }

        /// <summary>
        /// Held as a plain string; nothing in this class checks or builds it.
        /// </summary>
        public virtual string SQLCriteria
        {
            get { return _sQLCriteria; }
            set { _sQLCriteria = value; }
        }

        public virtual bool IsDefault
        {
            get { return _isDefault; }
            set { _isDefault = value; }
        }
        #endregion
     
      
        #region Object override

        public override string ToString()
        {
            // Id 12 gives "Measure:12".
            return"Measure:" + Id;
        }

        #endregion
    }
}
