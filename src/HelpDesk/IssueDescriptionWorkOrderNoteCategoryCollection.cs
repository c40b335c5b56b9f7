using System;
using System.Collections.Generic;
using System.Collections;

namespace BrariVan.Core.BOM.HelpDesk
{
	/// <summary>
	/// A collection of <see cref="IssueDescriptionWorkOrderNoteCategory"/>
	/// </summary>
	[Serializable]
    public class IssueDescriptionWorkOrderNoteCategoryCollection : BindingCollection<IssueDescriptionWorkOrderNoteCategory>
    {
		/// <summary>
		/// Constructs this BrariVan.Core.BOM.HelpDesk.IssueDescriptionWorkOrderNoteCategoryCollection
		/// </summary>
        public IssueDescriptionWorkOrderNoteCategoryCollection()
            : base()
        {
        }

		/// <summary>
		/// Constructs this BrariVan.Core.BOM.HelpDesk.IssueDescriptionWorkOrderNoteCategoryCollection
		/// </summary>
		/// <param name="l">The IList to construct from</param>
        public IssueDescriptionWorkOrderNoteCategoryCollection(IList l)
            : base(new BaseIssueDescriptionWorkOrderNoteCategoryCollection(l))
        {
        }

		/// <summary>
		/// Constructs this BrariVan.Core.BOM.HelpDesk.IssueDescriptionWorkOrderNoteCategoryCollection
		/// </summary>
		/// <param name="l">The IList to construct from</param>
		/// <param name="maxCapacity">The maximum capacity of this collection, beyond which storage will be deleted</param>
        public IssueDescriptionWorkOrderNoteCategoryCollection(IList l, int maxCapacity)
            : base(new BaseIssueDescriptionWorkOrderNoteCategoryCollection(l, maxCapacity))
        {
        }

		/// <summary>
		/// Constructs this BrariVan.Core.BOM.HelpDesk.IssueDescriptionWorkOrderNoteCategoryCollection
		/// </summary>
		/// <param name="l">The IList to construct from</param>
		/// <param name="source">The source object to which this collection belongs</param>
		/// <param name="targetFieldName">The source object's field name this collection reflects</param>
        public IssueDescriptionWorkOrderNoteCategoryCollection(IList l, object source, string targetFieldName)
            : base(new BaseIssueDescriptionWorkOrderNoteCategoryCollection(l, source, targetFieldName))
        {
        }

        /// <summary>
        /// Gets a representation of a null object
        /// </summary>
        /// <param name="keyString">The string representing the key(s) to look up</param>
        /// <returns>A representation of a null object</returns>
		public override object GetNullRepresentation(string keyString)
		{
			// The placeholder is built from the key text alone and passed to the constructor as
			// the localized description, so its Id stays 0. Under WorkOrderNoteCategory.Equals an
			// Id of 0 makes comparison fall back to the trimmed localized description, so this
			// placeholder matches a loaded issue description category whose localized description
			// equals keyString after trimming. A null keyString gives a placeholder that matches
			// categories whose localized description is null or blank. Each call returns a new
			// instance.
			IssueDescriptionWorkOrderNoteCategory d = new IssueDescriptionWorkOrderNoteCategory(keyString);
			return d;
		}
    }

    /// <summary>
    /// A collection of <see cref="IssueDescriptionWorkOrderNoteCategory"/>
    /// </summary>
    [Serializable]
    internal class BaseIssueDescriptionWorkOrderNoteCategoryCollection : BOMCollection<IssueDescriptionWorkOrderNoteCategory>
    {
        /// <summary>
        /// Constructs this BrariVan.Core.BOM.HelpDesk.BaseIssueDescriptionWorkOrderNoteCategoryCollection
        /// </summary>
        internal BaseIssueDescriptionWorkOrderNoteCategoryCollection()
        {
        }

        /// <summary>
        /// Constructs this BrariVan.Core.BOM.HelpDesk.BaseIssueDescriptionWorkOrderNoteCategoryCollection
        /// </summary>
        /// <param name="l">The IList to construct from</param>
        internal BaseIssueDescriptionWorkOrderNoteCategoryCollection(IList l)
            : base(l)
        {
        }

        /// <summary>
        /// Constructs this BrariVan.Core.BOM.HelpDesk.BaseIssueDescriptionWorkOrderNoteCategoryCollection
        /// </summary>
        /// <param name="l">The IList to construct from</param>
        /// <param name="maxCapacity">The maximum capacity of this collection, beyond which storage will be deleted</param>
        internal BaseIssueDescriptionWorkOrderNoteCategoryCollection(IList l, int maxCapacity)
            : base(l, maxCapacity)
        {
        }

        /// <summary>
        /// Constructs this BrariVan.Core.BOM.HelpDesk.BaseIssueDescriptionWorkOrderNoteCategoryCollection
        /// </summary>
        /// <param name="l">The IList to construct from</param>
        /// <param name="source">The source object to which this collection belongs</param>
        /// <param name="targetFieldName">The source object's field name this collection reflects</param>
        internal BaseIssueDescriptionWorkOrderNoteCategoryCollection(IList l, object source, string targetFieldName)
            : base(l, source, targetFieldName)
        {
        }
    }
}
