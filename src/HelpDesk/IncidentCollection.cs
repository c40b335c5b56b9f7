/*
 * Holds Incident objects for data binding. Each public constructor that takes a list builds an
 * internal BaseIncidentCollection over that list and hands it to BindingCollection. The outer
 * class is the one callers bind to. The capacity, source object and target field name are passed
 * through to the inner collection unchanged.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace BrariVan.Core.BOM.HelpDesk
{
    [Serializable]
    public class IncidentCollection : BindingCollection<Incident>
    {
        #region Constructors

        /// <summary>
        /// Supplies no inner collection, so the initial state comes entirely from
        /// BindingCollection's parameterless constructor.
        /// </summary>
        public IncidentCollection() { }

        public IncidentCollection(IList l) : base(new BaseIncidentCollection(l)) { }

        public IncidentCollection(IList l, int maxCapacity) : base(new BaseIncidentCollection(l, maxCapacity)) { }

        public IncidentCollection(IList l, object source, string targetFieldName) :
            base(new BaseIncidentCollection(l, source, targetFieldName)) { }

        #endregion
    }

    [Serializable]
    internal class BaseIncidentCollection : BOMCollection<Incident>
    {
        /// <summary>
        /// Typed BOMCollection subclass whose constructors only forward their arguments to the
        /// base.
        /// </summary>
        internal BaseIncidentCollection(){}

        internal BaseIncidentCollection(IList l) : base(l){}

        internal BaseIncidentCollection(IList l, int maxCapacity) : base(l, maxCapacity){}

        internal BaseIncidentCollection(IList l, object source, string targetFieldName) :
            base(l, source, targetFieldName){}
    }
}
