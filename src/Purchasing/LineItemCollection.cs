using System;
using System.Collections;

namespace BrariVan.Core.BOM.Purchasing
{
    /// <summary>
    /// Collection of Line Items.
    /// </summary>
    [Serializable]
    public class LineItemCollection : BindingCollection<LineItem>
    {
        /// <summary>
        /// Initializes the Collection to an empty default Collection.
        /// </summary>
        public LineItemCollection() { }

        /// <summary>
        /// Initializes the Collection using the specified list.
        /// </summary>
        /// <param name="l">List used to initialize the Collection.</param>
        public LineItemCollection(IList l) : base(new BaseLineItemCollection(l)) { }

        /// <summary>
        /// Initializes the Collection with the specified list and maximum capacity.
        /// </summary>
        /// <param name="l">List used to initialize the Collection.</param>
        /// <param name="maxCapacity">Maximum capacity of the Collection.</param>
        public LineItemCollection(IList l, int maxCapacity) : base(new BaseLineItemCollection(l, maxCapacity)) { }

        /// <summary>
        /// Initializes the Collection with a target object to acquire a list of objects asynchronously.
        /// </summary>
        /// <param name="l">List used to initialize the Collection.</param>
        /// <param name="source">Target object used to acquire a list of objects asynchronously.</param>
        /// <param name="targetFieldName">Property name to use when using the target object to acquire a list of objects.</param>
        public LineItemCollection(IList l, object source, string targetFieldName)
            : base(new BaseLineItemCollection(l, source, targetFieldName)) { }
    }
}
