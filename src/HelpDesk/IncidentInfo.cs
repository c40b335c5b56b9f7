/*
 * Incident summary built on WorkOrderInfo, with its own property-change event and an Id-based text
 * form. The summary constructor forwards its text straight to the base constructor.
 */
using System;
using System.ComponentModel;
using DevExpress.Xpo;
using NHibernate;

using BrariVan.Core.BOM.Security;
using BrariVan.Core.DataAccess;
using BrariVan.Utility.Filter;
using BrariVan.Utility.Common;

namespace BrariVan.Core.BOM.HelpDesk
{
    [Serializable]
    public class IncidentInfo : WorkOrderInfo
    {
        #region Events

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        #endregion Events

        #region Constructors

        public IncidentInfo() : base() { }
        public IncidentInfo(string summary) : base(summary) {}

        #endregion

        #region Overrides

        public override string ToString()
        {
            // Uses the Id only, e.g. Id 42 gives "IncidentInfo:42".
            return "IncidentInfo:" + this.Id;
        }

        #endregion

        #region Handle Events

        private void NotifyPropertyChanged(string eventInformation)
        {
            // Raising is skipped when no handler is attached, so no exception is thrown for an
            // unobserved instance.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(eventInformation));
            }
        }
        #endregion
    }
}
