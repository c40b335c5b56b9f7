namespace BrariVan.Core.BOM.HelpDesk
{
    #region using directives

    using System;
    using System.Collections;

    #endregion using directives

    /// <summary>
    /// <see cref="WorkOrderTemplateInfo"/> collection
    /// </summary>
    [Serializable]
    public class WorkOrderTemplateInfoCollection : BindingCollection<WorkOrderTemplateInfo>
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public WorkOrderTemplateInfoCollection()
        {
        }

        /// <summary>
        /// Constructor used to initialize the <see cref="BaseWorkOrderTemplateInfoCollection"/> implementaion with a list
        /// </summary>
        /// <param name="l">An IList of <see cref="WorkOrderTemplateInfo"/> objects</param>
        public WorkOrderTemplateInfoCollection(IList l) : base(new BaseWorkOrderTemplateInfoCollection(l))
        {
        }

        /// <summary>
        /// Constructor used to intialize the collection with a list and a maximum capacity
        /// </summary>
        /// <param name="l">An IList of <see cref="WorkOrderTemplateInfo"/> objects</param>
        /// <param name="maxCapacity">Maximum capacity</param>
        public WorkOrderTemplateInfoCollection(IList l, int maxCapacity) : base(new BaseWorkOrderTemplateInfoCollection(l, maxCapacity))
        {
        }

        /// <summary>
        /// Constructor used to initialize the collection with a list, a source, and the name of the target field in the parent object that refers to the collection.
        /// </summary>
        /// <param name="l">An IList of <see cref="WorkOrderTemplateInfo"/> objects</param>
        /// <param name="source">The IBomObject that is the parent of this collection</param>
        /// <param name="targetFieldName">The name of the parent objects field that refers to this collection.</param>
        public WorkOrderTemplateInfoCollection(IList l, object source, string targetFieldName) :
            base(new BaseWorkOrderTemplateInfoCollection(l, source, targetFieldName))
        {
        }
    }
}
