namespace BrariVan.Core.BOM.Rules
{
    using System;
    using System.Collections;

    /// <summary>
    /// Collection of Rule objects
    /// </summary>
    [Serializable]
    internal class BaseRuleCollection : BOMCollection<Rule>
    {
        #region Constructors
        /// <summary>
        /// Initializes a new instance of the RuleCollection class
        /// </summary>
        internal BaseRuleCollection()
            : base()
        {
        }

        /// <summary>
        /// Initializes a new instance of the RuleCollection class
        /// </summary>
        /// <param name="l">The item whose elements are copied to the new list.</param>
        internal BaseRuleCollection(IList l)
            : base(l)
        {
        }

        /// <summary>
        /// Initializes a new instance of the RuleCollection class
        /// </summary>
        /// <param name="l">The item whose elements are copied to the new list.</param>
        /// <param name="maxCapacity">Maximum capacity that the collection can be extended to if additional items are added to it.</param>
        internal BaseRuleCollection(IList l, int maxCapacity)
            : base(l, maxCapacity)
        {
        }

        /// <summary>
        /// Initializes a new instance of the RuleCollection class
        /// </summary>
        /// <param name="l">The item whose elements are copied to the new list.</param>
        /// <param name="source">Source of the collection.  This is used to maintain the collection.</param>
        /// <param name="targetFieldName">Target field of the collection on the source.</param>        
        internal BaseRuleCollection(IList l, object source, string targetFieldName)
            : base(l, source, targetFieldName)
        {
        }
        #endregion
    }
}
