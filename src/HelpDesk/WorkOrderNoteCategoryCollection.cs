using System;
using System.Collections.Generic;
using System.Collections;

namespace BrariVan.Core.BOM.HelpDesk
{
	/// <summary>
	/// A collection of <see cref="WorkOrderNoteCategory"/>
	/// </summary>
    [Serializable]
    public class WorkOrderNoteCategoryCollection : BindingCollection<WorkOrderNoteCategory>
    {
		/// <summary>
		/// Constructs this BrariVan.Core.BOM.HelpDesk.WorkOrderNoteCategoryCollection
		/// </summary>
		public WorkOrderNoteCategoryCollection()
            : base()
        {
        }

		/// <summary>
		/// Constructs this BrariVan.Core.BOM.HelpDesk.WorkOrderNoteCategoryCollection
		/// </summary>
		/// <param name="l">The IList to construct from</param>
		public WorkOrderNoteCategoryCollection(IList l)
            : base(new BaseWorkOrderNoteCategoryCollection(l))
        {
        }

		/// <summary>
		/// Constructs this BrariVan.Core.BOM.HelpDesk.WorkOrderNoteCategoryCollection
		/// </summary>
		/// <param name="l">The IList to construct from</param>
		/// <param name="maxCapacity">The maximum capacity of this collection, beyond which storage will be deleted</param>
        public WorkOrderNoteCategoryCollection(IList l, int maxCapacity)
            : base(new BaseWorkOrderNoteCategoryCollection(l, maxCapacity))
        {
        }

		/// <summary>
		/// Constructs this BrariVan.Core.BOM.HelpDesk.WorkOrderNoteCategoryCollection
		/// </summary>
		/// <param name="l">The IList to construct from</param>
		/// <param name="source">The source object to which this collection belongs</param>
		/// <param name="targetFieldName">The source object's field name this collection reflects</param>
        public WorkOrderNoteCategoryCollection(IList l, object source, string targetFieldName)
            : base(new BaseWorkOrderNoteCategoryCollection(l, source, targetFieldName))
        {
        }

        /// <summary>
        /// Gets a representation of a null object
        /// </summary>
        /// <param name="keyString">The string representing the key(s) to look up</param>
        /// <returns>A representation of a null object</returns>
        public override object GetNullRepresentation(string keyString)
        {
            // The placeholder carries only the key as its localized description and an Id of 0.
            // Equality with stored categories therefore rests on the trimmed localized description
            // rather than the Id; for example, a key of "Hardware" equals a saved category with Id
            // 7 whose localized description is "Hardware ". A null key equals categories with a
            // null or blank localized description.
            WorkOrderNoteCategory d = new WorkOrderNoteCategory(keyString);
            return d;
        }
    }

    /// <summary>
    /// A collection of <see cref="WorkOrderNoteCategory"/>
    /// </summary>
    [Serializable]
    internal class BaseWorkOrderNoteCategoryCollection : BOMCollection<WorkOrderNoteCategory>
    {
        /// <summary>
        /// Constructs this BrariVan.Core.BOM.HelpDesk.BaseWorkOrderNoteCategoryCollection
        /// </summary>
        internal BaseWorkOrderNoteCategoryCollection()
        {
        }

        /// <summary>
        /// Constructs this BrariVan.Core.BOM.HelpDesk.BaseWorkOrderNoteCategoryCollection
        /// </summary>
        /// <param name="l">The IList to construct from</param>
        internal BaseWorkOrderNoteCategoryCollection(IList l)
            : base(l)
        {
        }

        /// <summary>
        /// Constructs this BrariVan.Core.BOM.HelpDesk.BaseWorkOrderNoteCategoryCollection
        /// </summary>
        /// <param name="l">The IList to construct from</param>
        /// <param name="maxCapacity">The maximum capacity of this collection, beyond which storage will be deleted</param>
        internal BaseWorkOrderNoteCategoryCollection(IList l, int maxCapacity)
            : base(l, maxCapacity)
        {
        }

        /// <summary>
        /// Constructs this BrariVan.Core.BOM.HelpDesk.BaseWorkOrderNoteCategoryCollection
        /// </summary>
        /// <param name="l">The IList to construct from</param>
        /// <param name="source">The source object to which this collection belongs</param>
        /// <param name="targetFieldName">The source object's field name this collection reflects</param>
        internal BaseWorkOrderNoteCategoryCollection(IList l, object source, string targetFieldName)
            : base(l, source, targetFieldName)
        {
        }
    }
}
