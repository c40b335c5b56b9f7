namespace BrariVan.Core.BOM.HelpDesk
{
    using System;
    using System.Collections;

    /// <summary>
    /// Base implementation of a <see cref="WorkOrderTemplate"/> collection
    /// </summary>
    [Serializable]
    internal class BaseWorkOrderTemplateCollection : BOMCollection<WorkOrderTemplate>
    {
        /// <summary>
        /// Default Constructor
        /// </summary>
        internal BaseWorkOrderTemplateCollection()
        {
        }

        /// <summary>
        /// Constructor used to initialize the <see cref="BaseWorkOrderTemplateCollection"/> implementaion with a list
        /// </summary>
        /// <param name="l">An IList of <see cref="WorkOrderTemplate"/> objects</param>
        internal BaseWorkOrderTemplateCollection(IList l) : base(l)
        {
        }

        /// <summary>
        /// Constructor used to intialize the collection with a list and a maximum capacity
        /// </summary>
        /// <param name="l">An IList of <see cref="WorkOrderTemplate"/> objects</param>
        /// <param name="maxCapacity">Maximum capacity</param>
        internal BaseWorkOrderTemplateCollection(IList l, int maxCapacity) : base(l, maxCapacity)
        {
        }

        /// <summary>
        /// Constructor used to initialize the collection with a list, a source, and a targetFieldName
        /// </summary>
        /// <param name="l">An IList of <see cref="WorkOrderTemplate"/> objects</param>
        /// <param name="source">The IBomObject that is the parent of this collection</param>
        /// <param name="targetFieldName">The name of the parent objects field that refers to this collection.</param>
        internal BaseWorkOrderTemplateCollection(IList l, object source, string targetFieldName) :
            base(l, source, targetFieldName)
        {
        }
    }
}
