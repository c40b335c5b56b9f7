/*
 * Holds Solution objects for data binding. Each public constructor that takes a list wraps it in
 * an internal BaseSolutionCollection and passes that to BindingCollection. The capacity, source
 * object and target field name are forwarded unchanged.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace BrariVan.Core.BOM.HelpDesk
{
    [Serializable]
    public class SolutionCollection : BindingCollection<Solution>
    {
        #region Constructors

        /// <summary>
        /// Passes no inner collection, so the initial state comes from BindingCollection's
        /// parameterless constructor.
        /// </summary>
        public SolutionCollection() { }

        public SolutionCollection(IList l) : base(new BaseSolutionCollection(l)) { }

        public SolutionCollection(IList l, int maxCapacity) : base(new BaseSolutionCollection(l, maxCapacity)) { }

        public SolutionCollection(IList l, object source, string targetFieldName) :
            base(new BaseSolutionCollection(l, source, targetFieldName)) { }

        #endregion
    }

    [Serializable]
    internal class BaseSolutionCollection : BOMCollection<Solution>
    {
        /// <summary>
        /// Typed BOMCollection subclass; each constructor only forwards its arguments to the base.
        /// </summary>
        internal BaseSolutionCollection(){}

        internal BaseSolutionCollection(IList l) : base(l){}

        internal BaseSolutionCollection(IList l, int maxCapacity) : base(l, maxCapacity){}

        internal BaseSolutionCollection(IList l, object source, string targetFieldName) :
            base(l, source, targetFieldName){}
    }
}
