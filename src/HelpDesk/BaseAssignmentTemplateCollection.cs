namespace BrariVan.Core.BOM.HelpDesk
{
	using System;
	using System.Collections;

	/// <summary>
    /// Base implementation of a <see cref="AssignmentTemplate"/> collection
	/// </summary>
	[Serializable]
	internal class BaseAssignmentTemplateCollection : BOMCollection<AssignmentTemplate>
	{
		/// <summary>
		/// Default Constructor
		/// </summary>
        internal BaseAssignmentTemplateCollection()
		{
        }

		/// <summary>
		/// Constructor used to initialize the <see cref="BaseAssignmentTemplateCollection"/> implementaion with a list
		/// </summary>
		/// <param name="l">An IList of <see cref="AssignmentTemplate"/> objects</param>
        internal BaseAssignmentTemplateCollection(IList l) : base(l)
		{
		}

		/// <summary>
		/// Constructor used to intialize the collection with a list and a maximum capacity
		/// </summary>
		/// <param name="l">An IList of <see cref="AssignmentTemplate"/> objects</param>
		/// <param name="maxCapacity">Maximum capacity</param>
        internal BaseAssignmentTemplateCollection(IList l, int maxCapacity) : base(l, maxCapacity)
		{
		}

		/// <summary>
		/// Constructor used to initialize the collection with a list, a source, and a targetFieldName
		/// </summary>
        /// <param name="l">An IList of <see cref="AssignmentTemplate"/> objects</param>
		/// <param name="source">The IBomObject that is the parent of this collection</param>
		/// <param name="targetFieldName">The name of the parent objects field that refers to this collection.</param>
        internal BaseAssignmentTemplateCollection(IList l, object source, string targetFieldName) :
            base(l, source, targetFieldName)
		{
		}
	}
}
