using System;
using System.Collections.Generic;
using System.Collections;

namespace BrariVan.Core.BOM.HelpDesk
{
    /// <summary>
    /// A collection of <see cref="TechnicianWorkOrderNote"/>
    /// </summary>
    [Serializable]
    public class TechnicianWorkOrderNoteCollection : BindingCollection<TechnicianWorkOrderNote>
    {
        /// <summary>
        /// Constructs this BrariVan.Core.BOM.HelpDesk.TechnicianWorkOrderNoteCollection
        /// </summary>
        public TechnicianWorkOrderNoteCollection()
            : base()
        {
        }

        /// <summary>
        /// Constructs this BrariVan.Core.BOM.HelpDesk.TechnicianWorkOrderNoteCollection
        /// </summary>
        /// <param name="l">The IList to construct from</param>
        public TechnicianWorkOrderNoteCollection(IList l)
            : base(new BaseTechnicianWorkOrderNoteCollection(l))
        {
        }

        /// <summary>
        /// Constructs this BrariVan.Core.BOM.HelpDesk.TechnicianWorkOrderNoteCollection
        /// </summary>
        /// <param name="l">The IList to construct from</param>
        /// <param name="maxCapacity">The maximum capacity of this collection, beyond which storage will be deleted</param>
        public TechnicianWorkOrderNoteCollection(IList l, int maxCapacity)
            : base(new BaseTechnicianWorkOrderNoteCollection(l, maxCapacity))
        {
        }

        /// <summary>
        /// Constructs this BrariVan.Core.BOM.HelpDesk.TechnicianWorkOrderNoteCollection
        /// </summary>
        /// <param name="l">The IList to construct from</param>
        /// <param name="source">The source object to which this collection belongs</param>
        /// <param name="targetFieldName">The source object's field name this collection reflects</param>
        public TechnicianWorkOrderNoteCollection(IList l, object source, string targetFieldName)
            : base(new BaseTechnicianWorkOrderNoteCollection(l, source, targetFieldName))
        {
        }
    }

    /// <summary>
    /// A collection of <see cref="TechnicianWorkOrderNote"/>
    /// </summary>
    [Serializable]
    internal class BaseTechnicianWorkOrderNoteCollection : BOMCollection<TechnicianWorkOrderNote>
    {
        /// <summary>
        /// Constructs this BrariVan.Core.BOM.HelpDesk.BaseTechnicianWorkOrderNoteCollection
        /// </summary>
        internal BaseTechnicianWorkOrderNoteCollection()
        {
        }

        /// <summary>
        /// Constructs this BrariVan.Core.BOM.HelpDesk.BaseTechnicianWorkOrderNoteCollection
        /// </summary>
        /// <param name="l">The IList to construct from</param>
        internal BaseTechnicianWorkOrderNoteCollection(IList l)
            : base(l)
        {
        }

        /// <summary>
        /// Constructs this BrariVan.Core.BOM.HelpDesk.BaseTechnicianWorkOrderNoteCollection
        /// </summary>
        /// <param name="l">The IList to construct from</param>
        /// <param name="maxCapacity">The maximum capacity of this collection, beyond which storage will be deleted</param>
        internal BaseTechnicianWorkOrderNoteCollection(IList l, int maxCapacity)
            : base(l, maxCapacity)
        {
        }

        /// <summary>
        /// Constructs this BrariVan.Core.BOM.HelpDesk.BaseTechnicianWorkOrderNoteCollection
        /// </summary>
        /// <param name="l">The IList to construct from</param>
        /// <param name="source">The source object to which this collection belongs</param>
        /// <param name="targetFieldName">The source object's field name this collection reflects</param>
        internal BaseTechnicianWorkOrderNoteCollection(IList l, object source, string targetFieldName)
            : base(l, source, targetFieldName)
        {
        }
    }
}
