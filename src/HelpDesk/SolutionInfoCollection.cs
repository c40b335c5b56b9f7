/*
 * Holds SolutionInfo records for data binding. Each public constructor that takes a list wraps it
 * in an internal BaseSolutionInfoCollection and passes that to BindingCollection. The capacity,
 * source object and target field name are forwarded unchanged.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace BrariVan.Core.BOM.HelpDesk
{
    [Serializable]
    public class SolutionInfoCollection : BindingCollection<SolutionInfo>
    {
        #region Constructors

        /// <summary>
        /// Passes no inner collection, so the initial state comes from BindingCollection's
        /// parameterless constructor.
        /// </summary>
        public SolutionInfoCollection() { }

        public SolutionInfoCollection(IList l) : base(new BaseSolutionInfoCollection(l)) { }

        public SolutionInfoCollection(IList l, int maxCapacity) : base(new BaseSolutionInfoCollection(l, maxCapacity)) { }

        public SolutionInfoCollection(IList l, object source, string targetFieldName) :
            base(new BaseSolutionInfoCollection(l, source, targetFieldName)) { }

        #endregion
    }

    [Serializable]
    internal class BaseSolutionInfoCollection : BOMCollection<SolutionInfo>
    {
        /// <summary>
        /// Typed BOMCollection subclass; each constructor only forwards its arguments to the base.
        /// </summary>
        internal BaseSolutionInfoCollection(){}

        internal BaseSolutionInfoCollection(IList l) : base(l){}

        internal BaseSolutionInfoCollection(IList l, int maxCapacity) : base(l, maxCapacity){}

        internal BaseSolutionInfoCollection(IList l, object source, string targetFieldName) :
            base(l, source, targetFieldName){}
    }
}
