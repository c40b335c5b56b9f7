namespace BrariVan.Core.BOM.HelpDesk
{
    #region using directives

    using System;
    using System.Collections;

    #endregion using directives

    /// <summary>
    /// <see cref="WorkOrderTemplate"/> collection
    /// </summary>
    [Serializable]
    public class WorkOrderTemplateCollection : BindingCollection<WorkOrderTemplate>
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public WorkOrderTemplateCollection()
        {
        }

        /// <summary>
        /// Constructor used to initialize the <see cref="BaseWorkOrderTemplateCollection"/> implementaion with a list
        /// </summary>
        /// <param name="l">An IList of <see cref="WorkOrderTemplate"/> objects</param>
        public WorkOrderTemplateCollection(IList l)
            : base(new BaseWorkOrderTemplateCollection(l))
        {
        }

        /// <summary>
        /// Constructor used to intialize the collection with a list and a maximum capacity
        /// </summary>
        /// <param name="l">An IList of <see cref="WorkOrderTemplate"/> objects</param>
        /// <param name="maxCapacity">Maximum capacity</param>
        public WorkOrderTemplateCollection(IList l, int maxCapacity)
            : base(new BaseWorkOrderTemplateCollection(l, maxCapacity))
        {
        }

        /// <summary>
        /// Constructor used to initialize the collection with a list, a source, and the name of the target field in the parent object that refers to the collection.
        /// </summary>
        /// <param name="l">An IList of <see cref="WorkOrderTemplate"/> objects</param>
        /// <param name="source">The IBomObject that is the parent of this collection</param>
        /// <param name="targetFieldName">The name of the parent objects field that refers to this collection.</param>
        public WorkOrderTemplateCollection(IList l, object source, string targetFieldName)
            : base(new BaseWorkOrderTemplateCollection(l, source, targetFieldName))
        {
        }
    }
}
