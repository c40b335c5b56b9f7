/*
 * Holds the shared description of a dashboard field: its data type, its name, a localized display
 * name and the view definition it belongs to. Id and the owning view have getters only, so nothing
 * shown here assigns _id or _dashboardViewDefinition.
 */
using System;
using DevExpress.Xpo;
using BrariVan.Core.DataAccess;

namespace BrariVan.Core.BOM.Dashboard
{
    [Serializable]
    public class BaseDimension : IBOMObjectWithId
    {
        private int _id;
        private string _dataType;
        private string _fieldName;
        private string _localizedFieldName;
        /// <summary>
        /// This field's name is the target field name that DashboardViewDefinition passes when it
        /// wraps its dimension and time-interval lists.
        /// </summary>
        private DashboardViewDefinition _dashboardViewDefinition;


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
            set { _localizedFieldName = value; }
        }

        public virtual DashboardViewDefinition DashboardViewDefinition
        {
            get { return _dashboardViewDefinition; }
        }
        #endregion

      
        #region Object override

        /// <summary>
        /// Id 7 gives "BaseDimension:7".
        /// </summary>
        public override string ToString()
        {
            return "BaseDimension:" + Id;
        }

        #endregion

        }
    }
