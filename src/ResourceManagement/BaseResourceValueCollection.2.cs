namespace BrariVan.Core.BOM.ResourceManagement
{
    using System;
    using System.Collections;
    using System.Collections.Generic;

    #region BaseResourceValueCollection Class
    /// <summary>
    /// Collection of <see cref="ResourceValue">ResourceValues</see> used to avoid collisions with the other nested collection classes
    /// </summary>
    /// <remarks>
    /// Defining this as base class to avoid collisions with other collections in the XML serializer.
    /// Can't define based on a generator collection because you can't serialize that generator collection because the
    /// XML serializer can't serialize a collection that is itself generic.  See CR 7970.
    /// </remarks>
    [Serializable]
    internal class BaseResourceValueCollection : BOMCollection<ResourceValue>
    {
        #region Public Constructors
        /// <summary>
        /// Initializes a new instance of <see cref="BaseResourceValueCollection"/>
        /// </summary>
        internal BaseResourceValueCollection()
            : base() { }

        /// <summary>
        /// Initializes a new instance of <see cref="BaseResourceValueCollection"/>
        /// </summary>
        internal BaseResourceValueCollection(IList l)
            : base(l) { }

        /// <summary>
        /// Initializes a new instance of <see cref="BaseResourceValueCollection"/>
        /// </summary>
        internal BaseResourceValueCollection(IList l, int maxCapacity)
            : base(l, maxCapacity) { }

        /// <summary>
        /// Initializes a new Instance of the <see cref="BaseResourceValueCollection"/> class.
        /// </summary>
        /// <param name="l">The list to be set internally.</param>
        /// <param name="source">The source being bound to.</param>
        /// <param name="targetFieldName">Name of the target field.</param>
        internal BaseResourceValueCollection(IList l, object source, string targetFieldName)
            : base(l, source, targetFieldName) { }
        #endregion
    }
    #endregion
}
