using System;
using System.Collections.Generic;
using System.Collections;

namespace BrariVan.Core.BOM.HelpDesk
{
    /// <summary>
    /// A collection of <see cref="TechnicianWorkOrderNoteCategoryInfo"/>
    /// </summary>
    [Serializable]
    public class TechnicianWorkOrderNoteCategoryInfoCollection : BindingCollection<TechnicianWorkOrderNoteCategoryInfo>
    {
        /// <summary>
        /// Constructs this BrariVan.Core.BOM.HelpDesk.TechnicianWorkOrderNoteCategoryInfoCollection
        /// </summary>
        public TechnicianWorkOrderNoteCategoryInfoCollection()
            : base()
        {
        }

        /// <summary>
        /// Constructs this BrariVan.Core.BOM.HelpDesk.TechnicianWorkOrderNoteCategoryInfoCollection
        /// </summary>
        /// <param name="l">The IList to construct from</param>
        public TechnicianWorkOrderNoteCategoryInfoCollection(IList l)
            : base(new BaseTechnicianWorkOrderNoteCategoryInfoCollection(l))
        {
        }

        /// <summary>
        /// Constructs this BrariVan.Core.BOM.HelpDesk.TechnicianWorkOrderNoteCategoryInfoCollection
        /// </summary>
        /// <param name="l">The IList to construct from</param>
        /// <param name="maxCapacity">The maximum capacity of this collection, beyond which storage will be deleted</param>
        public TechnicianWorkOrderNoteCategoryInfoCollection(IList l, int maxCapacity)
            : base(new BaseTechnicianWorkOrderNoteCategoryInfoCollection(l, maxCapacity))
        {
        }

        /// <summary>
        /// Constructs this BrariVan.Core.BOM.HelpDesk.TechnicianWorkOrderNoteCategoryInfoCollection
        /// </summary>
        /// <param name="l">The IList to construct from</param>
        /// <param name="source">The source object to which this collection belongs</param>
        /// <param name="targetFieldName">The source object's field name this collection reflects</param>
        public TechnicianWorkOrderNoteCategoryInfoCollection(IList l, object source, string targetFieldName)
            : base(new BaseTechnicianWorkOrderNoteCategoryInfoCollection(l, source, targetFieldName))
        {
        }
    }

    /// <summary>
    /// A collection of <see cref="TechnicianWorkOrderNoteCategoryInfo"/>
    /// </summary>
    [Serializable]
    internal class BaseTechnicianWorkOrderNoteCategoryInfoCollection : BOMCollection<TechnicianWorkOrderNoteCategoryInfo>
    {
        /// <summary>
        /// Constructs this BrariVan.Core.BOM.HelpDesk.BaseTechnicianWorkOrderNoteCategoryInfoCollection
        /// </summary>
        internal BaseTechnicianWorkOrderNoteCategoryInfoCollection()
        {
        }

        /// <summary>
        /// Constructs this BrariVan.Core.BOM.HelpDesk.BaseTechnicianWorkOrderNoteCategoryInfoCollection
        /// </summary>
        /// <param name="l">The IList to construct from</param>
        internal BaseTechnicianWorkOrderNoteCategoryInfoCollection(IList l)
            : base(l)
        {
        }

        /// <summary>
        /// Constructs this BrariVan.Core.BOM.HelpDesk.BaseTechnicianWorkOrderNoteCategoryInfoCollection
        /// </summary>
        /// <param name="l">The IList to construct from</param>
        /// <param name="maxCapacity">The maximum capacity of this collection, beyond which storage will be deleted</param>
        internal BaseTechnicianWorkOrderNoteCategoryInfoCollection(IList l, int maxCapacity)
            : base(l, maxCapacity)
        {
        }

        /// <summary>
        /// Constructs this BrariVan.Core.BOM.HelpDesk.BaseTechnicianWorkOrderNoteCategoryInfoCollection
        /// </summary>
        /// <param name="l">The IList to construct from</param>
        /// <param name="source">The source object to which this collection belongs</param>
        /// <param name="targetFieldName">The source object's field name this collection reflects</param>
        internal BaseTechnicianWorkOrderNoteCategoryInfoCollection(IList l, object source, string targetFieldName)
            : base(l, source, targetFieldName)
        {
        }
    }
}
