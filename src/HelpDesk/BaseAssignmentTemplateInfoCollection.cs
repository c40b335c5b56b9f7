namespace BrariVan.Core.BOM.HelpDesk
{
	using System;
	using System.Collections;

	/// <summary>
    /// Base implementation of a <see cref="AssignmentTemplateInfo"/> collection
	/// </summary>
	[Serializable]
	internal class BaseAssignmentTemplateInfoCollection : BOMCollection<AssignmentTemplateInfo>
	{
		/// <summary>
		/// Default Constructor
		/// </summary>
        internal BaseAssignmentTemplateInfoCollection()
		{
        }

		/// <summary>
		/// Constructor used to initialize the <see cref="BaseAssignmentTemplateInfoCollection"/> implementaion with a list
		/// </summary>
		/// <param name="l">An IList of <see cref="AssignmentTemplateInfo"/> objects</param>
        internal BaseAssignmentTemplateInfoCollection(IList l) : base(l)
		{
		}

		/// <summary>
		/// Constructor used to intialize the collection with a list and a maximum capacity
		/// </summary>
		/// <param name="l">An IList of <see cref="AssignmentTemplateInfo"/> objects</param>
		/// <param name="maxCapacity">Maximum capacity</param>
        internal BaseAssignmentTemplateInfoCollection(IList l, int maxCapacity) : base(l, maxCapacity)
		{
		}

		/// <summary>
		/// Constructor used to initialize the collection with a list, a source, and a targetFieldName
		/// </summary>
        /// <param name="l">An IList of <see cref="AssignmentTemplateInfo"/> objects</param>
		/// <param name="source">The IBomObject that is the parent of this collection</param>
		/// <param name="targetFieldName">The name of the parent objects field that refers to this collection.</param>
        internal BaseAssignmentTemplateInfoCollection(IList l, object source, string targetFieldName) :
            base(l, source, targetFieldName)
		{
		}
	}
}
