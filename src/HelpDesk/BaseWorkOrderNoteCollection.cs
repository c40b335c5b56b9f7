using System;
using System.Collections.Generic;
using System.Collections;

namespace BrariVan.Core.BOM.HelpDesk
{
    /// <summary>
    /// A collection of <see cref="WorkOrderNote"/>
    /// </summary>
    [Serializable]
    internal class BaseWorkOrderNoteCollection : BOMCollection<WorkOrderNote>
    {
        /// <summary>
        /// Constructs this BrariVan.Core.BOM.HelpDesk.BaseWorkOrderNoteCollection
        /// </summary>
        internal BaseWorkOrderNoteCollection()
        {
        }

        /// <summary>
        /// Constructs this BrariVan.Core.BOM.HelpDesk.BaseWorkOrderNoteCollection
        /// </summary>
        /// <param name="l">The IList to construct from</param>
        internal BaseWorkOrderNoteCollection(IList l)
            : base(l)
        {
        }

        /// <summary>
        /// Constructs this BrariVan.Core.BOM.HelpDesk.BaseWorkOrderNoteCollection
        /// </summary>
        /// <param name="l">The IList to construct from</param>
        /// <param name="maxCapacity">The maximum capacity of this collection, beyond which storage will be deleted</param>
        internal BaseWorkOrderNoteCollection(IList l, int maxCapacity)
            : base(l, maxCapacity)
        {
        }

        /// <summary>
        /// Constructs this BrariVan.Core.BOM.HelpDesk.BaseWorkOrderNoteCollection
        /// </summary>
        /// <param name="l">The IList to construct from</param>
        /// <param name="source">The source object to which this collection belongs</param>
        /// <param name="targetFieldName">The source object's field name this collection reflects</param>
        internal BaseWorkOrderNoteCollection(IList l, object source, string targetFieldName)
            : base(l, source, targetFieldName)
        {
        }
    }
}
