namespace BrariVan.Core.BOM.Rules
{
    using System;
    using System.Collections;

    /// <summary>
    /// Collection of PolicyComponent objects
    /// </summary>
    [Serializable]
    public class PolicyComponentCollection : BindingCollection<PolicyComponent>
    {
        #region Constructors
        /// <summary>
        /// Initializes a new instance of the PolicyComponentCollection class
        /// </summary>
        public PolicyComponentCollection()
            : base()
        {
        }

        /// <summary>
        /// Initializes a new instance of the PolicyComponentCollection class
        /// </summary>
        /// <param name="l">The item whose elements are copied to the new list.</param>
        public PolicyComponentCollection(IList l)
            : base(new BasePolicyComponentCollection(l))
        {
        }

        /// <summary>
        /// Initializes a new instance of the PolicyComponentCollection class
        /// </summary>
        /// <param name="l">The item whose elements are copied to the new list.</param>
        /// <param name="maxCapacity">Maximum capacity that the collection can be extended to if additional items are added to it.</param>
        public PolicyComponentCollection(IList l, int maxCapacity)
            : base(new BasePolicyComponentCollection(l, maxCapacity))
        {
        }

        /// <summary>
        /// Initializes a new instance of the PolicyComponentCollection class
        /// </summary>
        /// <param name="l">The item whose elements are copied to the new list.</param>
        /// <param name="source">Source of the collection.  This is used to maintain the collection.</param>
        /// <param name="targetFieldName">Target field of the collection on the source.</param>        
        public PolicyComponentCollection(IList l, Object source, string targetFieldName)
            : base(new BasePolicyComponentCollection(l, source, targetFieldName))
        {
        }
        #endregion
    }
}
