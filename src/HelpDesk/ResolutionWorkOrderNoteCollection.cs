using System;
using System.Collections.Generic;
using System.Collections;

namespace BrariVan.Core.BOM.HelpDesk
{
    /// <summary>
    /// A collection of <see cref="ResolutionWorkOrderNote"/>
    /// </summary>
    [Serializable]
    public class ResolutionWorkOrderNoteCollection : BindingCollection<ResolutionWorkOrderNote>
    {
        /// <summary>
        /// Constructs this BrariVan.Core.BOM.HelpDesk.ResolutionWorkOrderNoteCollection
        /// </summary>
        public ResolutionWorkOrderNoteCollection()
            : base()
        {
        }

        /// <summary>
        /// Constructs this BrariVan.Core.BOM.HelpDesk.ResolutionWorkOrderNoteCollection
        /// </summary>
        /// <param name="l">The IList to construct from</param>
        public ResolutionWorkOrderNoteCollection(IList l)
            : base(new BaseResolutionWorkOrderNoteCollection(l))
        {
        }

        /// <summary>
        /// Constructs this BrariVan.Core.BOM.HelpDesk.ResolutionWorkOrderNoteCollection
        /// </summary>
        /// <param name="l">The IList to construct from</param>
        /// <param name="maxCapacity">The maximum capacity of this collection, beyond which storage will be deleted</param>
        public ResolutionWorkOrderNoteCollection(IList l, int maxCapacity)
            : base(new BaseResolutionWorkOrderNoteCollection(l, maxCapacity))
        {
        }

        /// <summary>
        /// Constructs this BrariVan.Core.BOM.HelpDesk.ResolutionWorkOrderNoteCollection
        /// </summary>
        /// <param name="l">The IList to construct from</param>
        /// <param name="source">The source object to which this collection belongs</param>
        /// <param name="targetFieldName">The source object's field name this collection reflects</param>
        public ResolutionWorkOrderNoteCollection(IList l, object source, string targetFieldName)
            : base(new BaseResolutionWorkOrderNoteCollection(l, source, targetFieldName))
        {
        }
    }

    /// <summary>
    /// A collection of <see cref="ResolutionWorkOrderNote"/>
    /// </summary>
    [Serializable]
    internal class BaseResolutionWorkOrderNoteCollection : BOMCollection<ResolutionWorkOrderNote>
    {
        /// <summary>
        /// Constructs this BrariVan.Core.BOM.HelpDesk.BaseResolutionWorkOrderNoteCollection
        /// </summary>
        internal BaseResolutionWorkOrderNoteCollection()
        {
        }

        /// <summary>
        /// Constructs this BrariVan.Core.BOM.HelpDesk.BaseResolutionWorkOrderNoteCollection
        /// </summary>
        /// <param name="l">The IList to construct from</param>
        internal BaseResolutionWorkOrderNoteCollection(IList l)
            : base(l)
        {
        }

        /// <summary>
        /// Constructs this BrariVan.Core.BOM.HelpDesk.BaseResolutionWorkOrderNoteCollection
        /// </summary>
        /// <param name="l">The IList to construct from</param>
        /// <param name="maxCapacity">The maximum capacity of this collection, beyond which storage will be deleted</param>
        internal BaseResolutionWorkOrderNoteCollection(IList l, int maxCapacity)
            : base(l, maxCapacity)
        {
        }

        /// <summary>
        /// Constructs this BrariVan.Core.BOM.HelpDesk.BaseResolutionWorkOrderNoteCollection
        /// </summary>
        /// <param name="l">The IList to construct from</param>
        /// <param name="source">The source object to which this collection belongs</param>
        /// <param name="targetFieldName">The source object's field name this collection reflects</param>
        internal BaseResolutionWorkOrderNoteCollection(IList l, object source, string targetFieldName)
            : base(l, source, targetFieldName)
        {
        }
    }
}
