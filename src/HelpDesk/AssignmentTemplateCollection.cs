namespace BrariVan.Core.BOM.HelpDesk
{
	#region using directives

	using System;
	using System.Collections;

	#endregion using directives

	/// <summary>
    /// <see cref="AssignmentTemplate"/> collection
	/// </summary>
    [Serializable]
	public class AssignmentTemplateCollection : BindingCollection<AssignmentTemplate>
	{
		/// <summary>
		/// Constructor
		/// </summary>
        public AssignmentTemplateCollection()
		{
		}

		/// <summary>
		/// Constructor used to initialize the <see cref="BaseAssignmentTemplateCollection"/> implementaion with a list
		/// </summary>
        /// <param name="l">An IList of <see cref="AssignmentTemplate"/> objects</param>
        public AssignmentTemplateCollection(IList l)
            : base(new BaseAssignmentTemplateCollection(l))
		{
		}

		/// <summary>
		/// Constructor used to intialize the collection with a list and a maximum capacity
		/// </summary>
        /// <param name="l">An IList of <see cref="AssignmentTemplate"/> objects</param>
		/// <param name="maxCapacity">Maximum capacity</param>
        public AssignmentTemplateCollection(IList l, int maxCapacity)
            : base(new BaseAssignmentTemplateCollection(l, maxCapacity))
		{
		}

		/// <summary>
		/// Constructor used to initialize the collection with a list, a source, and the name of the target field in the parent object that refers to the collection.
		/// </summary>
        /// <param name="l">An IList of <see cref="AssignmentTemplate"/> objects</param>
		/// <param name="source">The IBomObject that is the parent of this collection</param>
		/// <param name="targetFieldName">The name of the parent objects field that refers to this collection.</param>
        public AssignmentTemplateCollection(IList l, object source, string targetFieldName)
            : base(new BaseAssignmentTemplateCollection(l, source, targetFieldName))
		{
		}
	}
}
