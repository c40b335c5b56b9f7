/*
 * Supplies a bindable collection of SolutionState items. The public class hands a
 * BaseSolutionStateCollection built from its arguments to BindingCollection, and the internal
 * class passes those arguments on to BOMCollection.
 */
namespace BrariVan.Core.BOM.HelpDesk
{
    using System;
    using System.Collections;

    [Serializable]
    public class SolutionStateCollection : BindingCollection<SolutionState>
    {
        /// <summary>
        /// Calls the base without an inner collection, unlike the other three constructors.
        /// </summary>
        public SolutionStateCollection() {}

        public SolutionStateCollection(IList l)
            : base(new BaseSolutionStateCollection(l)) {}

        public SolutionStateCollection(IList l, int maxCapacity)
            : base(new BaseSolutionStateCollection(l, maxCapacity)) {}

        public SolutionStateCollection(IList l, object source, string targetFieldName)
            : base(new BaseSolutionStateCollection(l, source, targetFieldName)) {}
    }

    /// <summary>
    /// Declared without an access modifier, so it is internal to the assembly.
    /// </summary>
    [Serializable]
    class BaseSolutionStateCollection : BOMCollection<SolutionState>
    {
        internal BaseSolutionStateCollection() {}

        internal BaseSolutionStateCollection(IList l)
            : base(l) {}

        internal BaseSolutionStateCollection(IList l, int maxCapacity)
            : base(l, maxCapacity) {}

        internal BaseSolutionStateCollection(IList l, object source, string targetFieldName)
            : base(l, source, targetFieldName) {}
    }
}
