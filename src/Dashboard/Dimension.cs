/*
 * Adds a default flag and a list of values to the shared field description;
 * DashboardViewDefinition.DefaultDimension reads the flag. Its GenerateDAO attribute names the
 * same mapping file as TimeInterval's.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using DevExpress.Xpo;
using BrariVan.Core.DataAccess;


namespace BrariVan.Core.BOM.Dashboard
{
    [Serializable]
    [GenerateDAO(false,"BaseDimension.hbm.xml")]
    public class Dimension : BaseDimension
    {

        private bool _isDefault;
        private ArrayList _values;
        // Associations objects
 
        #region Properties
        public virtual bool IsDefault
        {
            get { return _isDefault; }
            set { _isDefault = value; }
        }

        #region Collection associations

        public virtual IList Values
        {
            // Created on first read, so callers get a list rather than null and can add to it
            // directly.
            get
            {
                if (_values == null)
                {
                    _values = new ArrayList();
                }

                return _values;
            }
        }
        #endregion

       
        #endregion
     
        #region Object override

        public override string ToString()
        {
            return "Dimension:" + Id;
        }

        #endregion
    }
}
