namespace BrariVan.Core.BOM.HelpDesk
{
	#region using directives

	using System;
    using System.Collections;
	#endregion using directives

	/// <summary>
    /// <see cref="AssignmentTemplateInfo"/> collection
	/// </summary>
    [Serializable]
	public class AssignmentTemplateInfoCollection : BindingCollection<AssignmentTemplateInfo>
	{
		/// <summary>
		/// Constructor
		/// </summary>
        public AssignmentTemplateInfoCollection()
		{
		}

		/// <summary>
		/// Constructor used to initialize the <see cref="BaseAssignmentTemplateInfoCollection"/> implementaion with a list
		/// </summary>
        /// <param name="l">An IList of <see cref="AssignmentTemplateInfo"/> objects</param>
        public AssignmentTemplateInfoCollection(IList l) : base(new BaseAssignmentTemplateInfoCollection(l))
		{
		}

		/// <summary>
		/// Constructor used to intialize the collection with a list and a maximum capacity
		/// </summary>
        /// <param name="l">An IList of <see cref="AssignmentTemplateInfo"/> objects</param>
		/// <param name="maxCapacity">Maximum capacity</param>
        public AssignmentTemplateInfoCollection(IList l, int maxCapacity) : base(new BaseAssignmentTemplateInfoCollection(l, maxCapacity))
		{
		}

		/// <summary>
		/// Constructor used to initialize the collection with a list, a source, and the name of the target field in the parent object that refers to the collection.
		/// </summary>
        /// <param name="l">An IList of <see cref="AssignmentTemplateInfo"/> objects</param>
		/// <param name="source">The IBomObject that is the parent of this collection</param>
		/// <param name="targetFieldName">The name of the parent objects field that refers to this collection.</param>
        public AssignmentTemplateInfoCollection(IList l, object source, string targetFieldName) :
            base(new BaseAssignmentTemplateInfoCollection(l, source, targetFieldName))
		{
		}
	}
}
