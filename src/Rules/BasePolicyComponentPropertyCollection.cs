namespace BrariVan.Core.BOM.Rules
{
    using System;
    using System.Collections;

    /// <summary>
    /// Collection of PolicyComponentProperty objects
    /// </summary>
    [Serializable]
    internal class BasePolicyComponentPropertyCollection : BOMCollection<PolicyComponentProperty>
    {
        #region Constructors
        /// <summary>
        /// Initializes a new instance of the PolicyComponentPropertyCollection class
        /// </summary>
        internal BasePolicyComponentPropertyCollection()
            : base()
        {
        }

        /// <summary>
        /// Initializes a new instance of the PolicyComponentPropertyCollection class
        /// </summary>
        /// <param name="l">The item whose elements are copied to the new list.</param>
        internal BasePolicyComponentPropertyCollection(IList l)
            : base(l)
        {
        }

        /// <summary>
        /// Initializes a new instance of the PolicyComponentPropertyCollection class
        /// </summary>
        /// <param name="l">The item whose elements are copied to the new list.</param>
        /// <param name="maxCapacity">Maximum capacity that the collection can be extended to if additional items are added to it.</param>
        internal BasePolicyComponentPropertyCollection(IList l, int maxCapacity)
            : base(l, maxCapacity)
        {
        }

        /// <summary>
        /// Initializes a new instance of the PolicyComponentPropertyCollection class
        /// </summary>
        /// <param name="l">The item whose elements are copied to the new list.</param>
        /// <param name="source">Source of the collection.  This is used to maintain the collection.</param>
        /// <param name="targetFieldName">Target field of the collection on the source.</param>        
        internal BasePolicyComponentPropertyCollection(IList l, object source, string targetFieldName)
            : base(l, source, targetFieldName)
        {
        }
        #endregion
    }
}
