namespace BrariVan.Core.BOM.HelpDesk
{
    #region using directives

    using System;
    using System.Collections;

    #endregion using directives

    /// <summary>
    /// <see cref="IncidentTemplate"/> collection
    /// </summary>
    [Serializable]
    public class IncidentTemplateCollection : BindingCollection<IncidentTemplate>
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public IncidentTemplateCollection()
        {
        }

        /// <summary>
        /// Constructor used to initialize the <see cref="BaseIncidentTemplateCollection"/> implementaion with a list
        /// </summary>
        /// <param name="l">An IList of <see cref="IncidentTemplate"/> objects</param>
        public IncidentTemplateCollection(IList l) : base(new BaseIncidentTemplateCollection(l))
        {
        }

        /// <summary>
        /// Constructor used to intialize the collection with a list and a maximum capacity
        /// </summary>
        /// <param name="l">An IList of <see cref="IncidentTemplate"/> objects</param>
        /// <param name="maxCapacity">Maximum capacity</param>
        public IncidentTemplateCollection(IList l, int maxCapacity) : base(new BaseIncidentTemplateCollection(l, maxCapacity))
        {
        }

        /// <summary>
        /// Constructor used to initialize the collection with a list, a source, and the name of the target field in the parent object that refers to the collection.
        /// </summary>
        /// <param name="l">An IList of <see cref="IncidentTemplate"/> objects</param>
        /// <param name="source">The IBomObject that is the parent of this collection</param>
        /// <param name="targetFieldName">The name of the parent objects field that refers to this collection.</param>
        public IncidentTemplateCollection(IList l, object source, string targetFieldName) :
            base(new BaseIncidentTemplateCollection(l, source, targetFieldName))
        {
        }
    }
}
