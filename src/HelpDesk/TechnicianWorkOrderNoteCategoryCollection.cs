using System;
using System.Collections.Generic;
using System.Collections;

namespace BrariVan.Core.BOM.HelpDesk
{
	/// <summary>
	/// A collection of <see cref="TechnicianWorkOrderNoteCategory"/>
	/// </summary>
	[Serializable]
    public class TechnicianWorkOrderNoteCategoryCollection : BindingCollection<TechnicianWorkOrderNoteCategory>
    {
		/// <summary>
		/// Constructs this BrariVan.Core.BOM.HelpDesk.TechnicianWorkOrderNoteCategoryCollection
		/// </summary>
        public TechnicianWorkOrderNoteCategoryCollection()
            : base()
        {
        }

		/// <summary>
		/// Constructs this BrariVan.Core.BOM.HelpDesk.TechnicianWorkOrderNoteCategoryCollection
		/// </summary>
		/// <param name="l">The IList to construct from</param>
        public TechnicianWorkOrderNoteCategoryCollection(IList l)
            : base(new BaseTechnicianWorkOrderNoteCategoryCollection(l))
        {
        }

		/// <summary>
		/// Constructs this BrariVan.Core.BOM.HelpDesk.TechnicianWorkOrderNoteCategoryCollection
		/// </summary>
		/// <param name="l">The IList to construct from</param>
		/// <param name="maxCapacity">The maximum capacity of this collection, beyond which storage will be deleted</param>
        public TechnicianWorkOrderNoteCategoryCollection(IList l, int maxCapacity)
            : base(new BaseTechnicianWorkOrderNoteCategoryCollection(l, maxCapacity))
        {
        }

		/// <summary>
		/// Constructs this BrariVan.Core.BOM.HelpDesk.TechnicianWorkOrderNoteCategoryCollection
		/// </summary>
		/// <param name="l">The IList to construct from</param>
		/// <param name="source">The source object to which this collection belongs</param>
		/// <param name="targetFieldName">The source object's field name this collection reflects</param>
        public TechnicianWorkOrderNoteCategoryCollection(IList l, object source, string targetFieldName)
            : base(new BaseTechnicianWorkOrderNoteCategoryCollection(l, source, targetFieldName))
        {
        }

        /// <summary>
        /// Gets a representation of a null object
        /// </summary>
        /// <param name="keyString">The string representing the key(s) to look up</param>
        /// <returns>A representation of a null object</returns>
        public override object GetNullRepresentation(string keyString)
        {
            // The key text becomes the localized description of a new technician category whose Id
            // stays 0. Equals falls back to comparing trimmed localized descriptions when either
            // side has Id 0, so the placeholder lines up with a loaded technician category of the
            // same text, with surrounding spaces ignored. A null key matches categories whose
            // localized description is null or blank. Each call creates a fresh instance.
            TechnicianWorkOrderNoteCategory d = new TechnicianWorkOrderNoteCategory(keyString);
            return d;
        }
    }

    /// <summary>
    /// A collection of <see cref="TechnicianWorkOrderNoteCategory"/>
    /// </summary>
    [Serializable]
    internal class BaseTechnicianWorkOrderNoteCategoryCollection : BOMCollection<TechnicianWorkOrderNoteCategory>
    {
        /// <summary>
        /// Constructs this BrariVan.Core.BOM.HelpDesk.BaseTechnicianWorkOrderNoteCategoryCollection
        /// </summary>
        internal BaseTechnicianWorkOrderNoteCategoryCollection()
        {
        }

        /// <summary>
        /// Constructs this BrariVan.Core.BOM.HelpDesk.BaseTechnicianWorkOrderNoteCategoryCollection
        /// </summary>
        /// <param name="l">The IList to construct from</param>
        internal BaseTechnicianWorkOrderNoteCategoryCollection(IList l)
            : base(l)
        {
        }

        /// <summary>
        /// Constructs this BrariVan.Core.BOM.HelpDesk.BaseTechnicianWorkOrderNoteCategoryCollection
        /// </summary>
        /// <param name="l">The IList to construct from</param>
        /// <param name="maxCapacity">The maximum capacity of this collection, beyond which storage will be deleted</param>
        internal BaseTechnicianWorkOrderNoteCategoryCollection(IList l, int maxCapacity)
            : base(l, maxCapacity)
        {
        }

        /// <summary>
        /// Constructs this BrariVan.Core.BOM.HelpDesk.BaseTechnicianWorkOrderNoteCategoryCollection
        /// </summary>
        /// <param name="l">The IList to construct from</param>
        /// <param name="source">The source object to which this collection belongs</param>
        /// <param name="targetFieldName">The source object's field name this collection reflects</param>
        internal BaseTechnicianWorkOrderNoteCategoryCollection(IList l, object source, string targetFieldName)
            : base(l, source, targetFieldName)
        {
        }
    }
}
