/*
 * Typed collection of Action items for the rules namespace, built on BOMCollection. Each
 * constructor only forwards its arguments to the base: nothing, a backing list, a list with a
 * capacity limit, or a list with an owner object and field name.
 */
using System;
using System.Collections;

using BrariVan.Utility.Common;
using BrariVan.Core.BOM;

namespace BrariVan.Core.BOM.Rules
{
    /// <summary>
    /// Internal, so code outside this assembly can't create or name this collection directly.
    /// </summary>
    [Serializable()]
    internal class BaseActionCollection : BOMCollection<Action>
    {
        #region construction and finalization

        /// <summary>
        /// Constructor
        /// </summary>
        internal BaseActionCollection()
        { } 
        /// <summary>
        /// Constructor
        /// </summary>
        internal BaseActionCollection(IList l)
            : base(l)
        { }
        /// <summary>
        /// Constructor
        /// </summary>
        internal BaseActionCollection(IList l, int maxCapacity)
            : base(l, maxCapacity)
        { }
        /// <summary>
        /// Constructor
        /// </summary>
        internal BaseActionCollection(IList l, object source, string targetFieldName)
            : base(l, source, targetFieldName)
        { }

        #endregion
    }
}
