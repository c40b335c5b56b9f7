namespace BrariVan.Core.BOM.Rules
{
    using System;
    using System.Collections;

    /// <summary>
    /// Collection of RulesPolicy objects
    /// </summary>
    [Serializable]
    public class RulesPolicyCollection : BindingCollection<RulesPolicy>
    {
        #region Constructors
        /// <summary>
        /// Initializes a new instance of the RulesPolicyCollection class
        /// </summary>
        public RulesPolicyCollection()
            : base()
        {
        }

        /// <summary>
        /// Initializes a new instance of the RulesPolicyCollection class
        /// </summary>
        /// <param name="l">The item whose elements are copied to the new list.</param>
        public RulesPolicyCollection(IList l)
            : base(new BaseRulesPolicyCollection(l))
        {
        }

        /// <summary>
        /// Initializes a new instance of the RulesPolicyCollection class
        /// </summary>
        /// <param name="l">The item whose elements are copied to the new list.</param>
        /// <param name="maxCapacity">Maximum capacity that the collection can be extended to if additional items are added to it.</param>
        public RulesPolicyCollection(IList l, int maxCapacity)
            : base(new BaseRulesPolicyCollection(l, maxCapacity))
        {
        }

        /// <summary>
        /// Initializes a new instance of the RulesPolicyCollection class
        /// </summary>
        /// <param name="l">The item whose elements are copied to the new list.</param>
        /// <param name="source">Source of the collection.  This is used to maintain the collection.</param>
        /// <param name="targetFieldName">Target field of the collection on the source.</param>        
        public RulesPolicyCollection(IList l, Object source, string targetFieldName)
            : base(new BaseRulesPolicyCollection(l, source, targetFieldName))
        {
        }
        #endregion
    }
}
