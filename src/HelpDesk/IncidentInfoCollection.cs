/*
 * Holds IncidentInfo summaries for data binding. Each public constructor that takes a list wraps
 * it in an internal BaseIncidentInfoCollection and hands that to BindingCollection. The capacity,
 * source object and target field name reach the inner collection unchanged.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace BrariVan.Core.BOM.HelpDesk
{
    [Serializable]
    public class IncidentInfoCollection : BindingCollection<IncidentInfo>
    {
        #region Constructors

        /// <summary>
        /// Passes no inner collection, so the initial state comes from BindingCollection's
        /// parameterless constructor.
        /// </summary>
        public IncidentInfoCollection() { }

        public IncidentInfoCollection(IList l) : base(new BaseIncidentInfoCollection(l)) { }

        public IncidentInfoCollection(IList l, int maxCapacity) : base(new BaseIncidentInfoCollection(l, maxCapacity)) { }

        public IncidentInfoCollection(IList l, object source, string targetFieldName) :
            base(new BaseIncidentInfoCollection(l, source, targetFieldName)) { }

        #endregion
    }

    [Serializable]
    internal class BaseIncidentInfoCollection : BOMCollection<IncidentInfo>
    {
        /// <summary>
        /// Typed BOMCollection subclass for IncidentInfo; each constructor only forwards its
        /// arguments.
        /// </summary>
        internal BaseIncidentInfoCollection(){}

        internal BaseIncidentInfoCollection(IList l) : base(l){}

        internal BaseIncidentInfoCollection(IList l, int maxCapacity) : base(l, maxCapacity){}

        internal BaseIncidentInfoCollection(IList l, object source, string targetFieldName) :
            base(l, source, targetFieldName){}
    }
}
