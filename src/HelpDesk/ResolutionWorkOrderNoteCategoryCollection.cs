using System;
using System.Collections.Generic;
using System.Collections;

namespace BrariVan.Core.BOM.HelpDesk
{
	/// <summary>
	/// A collection of <see cref="ResolutionWorkOrderNoteCategory"/>
	/// </summary>
	[Serializable]
    public class ResolutionWorkOrderNoteCategoryCollection : BindingCollection<ResolutionWorkOrderNoteCategory>
    {
		/// <summary>
		/// Constructs this BrariVan.Core.BOM.HelpDesk.ResolutionWorkOrderNoteCategoryCollection
		/// </summary>
        public ResolutionWorkOrderNoteCategoryCollection()
            : base()
        {
        }

		/// <summary>
		/// Constructs this BrariVan.Core.BOM.HelpDesk.ResolutionWorkOrderNoteCategoryCollection
		/// </summary>
		/// <param name="l">The IList to construct from</param>
        public ResolutionWorkOrderNoteCategoryCollection(IList l)
            : base(new BaseResolutionWorkOrderNoteCategoryCollection(l))
        {
        }

		/// <summary>
		/// Constructs this BrariVan.Core.BOM.HelpDesk.ResolutionWorkOrderNoteCategoryCollection
		/// </summary>
		/// <param name="l">The IList to construct from</param>
		/// <param name="maxCapacity">The maximum capacity of this collection, beyond which storage will be deleted</param>
        public ResolutionWorkOrderNoteCategoryCollection(IList l, int maxCapacity)
            : base(new BaseResolutionWorkOrderNoteCategoryCollection(l, maxCapacity))
        {
        }

		/// <summary>
		/// Constructs this BrariVan.Core.BOM.HelpDesk.ResolutionWorkOrderNoteCategoryCollection
		/// </summary>
		/// <param name="l">The IList to construct from</param>
		/// <param name="source">The source object to which this collection belongs</param>
		/// <param name="targetFieldName">The source object's field name this collection reflects</param>
        public ResolutionWorkOrderNoteCategoryCollection(IList l, object source, string targetFieldName)
            : base(new BaseResolutionWorkOrderNoteCategoryCollection(l, source, targetFieldName))
        {
        }

        /// <summary>
        /// Gets a representation of a null object
        /// </summary>
        /// <param name="keyString">The string representing the key(s) to look up</param>
        /// <returns>A representation of a null object</returns>
        public override object GetNullRepresentation(string keyString)
        {
            // The key text becomes the localized description of a new resolution category whose Id
            // stays 0. Because Equals compares by trimmed localized description whenever either Id
            // is 0, the placeholder compares equal to any stored resolution category with that
            // text. For example, a key of " Fixed " matches a stored category described as
            // "Fixed". A null key matches categories with a null or blank localized description. A
            // new object is returned on every call.
            ResolutionWorkOrderNoteCategory d = new ResolutionWorkOrderNoteCategory(keyString);
            return d;
        }
    }

    /// <summary>
    /// A collection of <see cref="ResolutionWorkOrderNoteCategory"/>
    /// </summary>
    [Serializable]
    internal class BaseResolutionWorkOrderNoteCategoryCollection : BOMCollection<ResolutionWorkOrderNoteCategory>
    {
        /// <summary>
        /// Constructs this BrariVan.Core.BOM.HelpDesk.BaseResolutionWorkOrderNoteCategoryCollection
        /// </summary>
        internal BaseResolutionWorkOrderNoteCategoryCollection()
        {
        }

        /// <summary>
        /// Constructs this BrariVan.Core.BOM.HelpDesk.BaseResolutionWorkOrderNoteCategoryCollection
        /// </summary>
        /// <param name="l">The IList to construct from</param>
        internal BaseResolutionWorkOrderNoteCategoryCollection(IList l)
            : base(l)
        {
        }

        /// <summary>
        /// Constructs this BrariVan.Core.BOM.HelpDesk.BaseResolutionWorkOrderNoteCategoryCollection
        /// </summary>
        /// <param name="l">The IList to construct from</param>
        /// <param name="maxCapacity">The maximum capacity of this collection, beyond which storage will be deleted</param>
        internal BaseResolutionWorkOrderNoteCategoryCollection(IList l, int maxCapacity)
            : base(l, maxCapacity)
        {
        }

        /// <summary>
        /// Constructs this BrariVan.Core.BOM.HelpDesk.BaseResolutionWorkOrderNoteCategoryCollection
        /// </summary>
        /// <param name="l">The IList to construct from</param>
        /// <param name="source">The source object to which this collection belongs</param>
        /// <param name="targetFieldName">The source object's field name this collection reflects</param>
        internal BaseResolutionWorkOrderNoteCategoryCollection(IList l, object source, string targetFieldName)
            : base(l, source, targetFieldName)
        {
        }
    }
}
