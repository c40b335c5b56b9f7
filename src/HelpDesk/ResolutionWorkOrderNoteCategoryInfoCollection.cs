using System;
using System.Collections.Generic;
using System.Collections;

namespace BrariVan.Core.BOM.HelpDesk
{
    /// <summary>
    /// A collection of <see cref="ResolutionWorkOrderNoteCategoryInfo"/>
    /// </summary>
    [Serializable]
    public class ResolutionWorkOrderNoteCategoryInfoCollection : BindingCollection<ResolutionWorkOrderNoteCategoryInfo>
    {
        /// <summary>
        /// Constructs this BrariVan.Core.BOM.HelpDesk.ResolutionWorkOrderNoteCategoryInfoCollection
        /// </summary>
        public ResolutionWorkOrderNoteCategoryInfoCollection()
            : base()
        {
        }

        /// <summary>
        /// Constructs this BrariVan.Core.BOM.HelpDesk.ResolutionWorkOrderNoteCategoryInfoCollection
        /// </summary>
        /// <param name="l">The IList to construct from</param>
        public ResolutionWorkOrderNoteCategoryInfoCollection(IList l)
            : base(new BaseResolutionWorkOrderNoteCategoryInfoCollection(l))
        {
        }

        /// <summary>
        /// Constructs this BrariVan.Core.BOM.HelpDesk.ResolutionWorkOrderNoteCategoryInfoCollection
        /// </summary>
        /// <param name="l">The IList to construct from</param>
        /// <param name="maxCapacity">The maximum capacity of this collection, beyond which storage will be deleted</param>
        public ResolutionWorkOrderNoteCategoryInfoCollection(IList l, int maxCapacity)
            : base(new BaseResolutionWorkOrderNoteCategoryInfoCollection(l, maxCapacity))
        {
        }

        /// <summary>
        /// Constructs this BrariVan.Core.BOM.HelpDesk.ResolutionWorkOrderNoteCategoryInfoCollection
        /// </summary>
        /// <param name="l">The IList to construct from</param>
        /// <param name="source">The source object to which this collection belongs</param>
        /// <param name="targetFieldName">The source object's field name this collection reflects</param>
        public ResolutionWorkOrderNoteCategoryInfoCollection(IList l, object source, string targetFieldName)
            : base(new BaseResolutionWorkOrderNoteCategoryInfoCollection(l, source, targetFieldName))
        {
        }
    }

    /// <summary>
    /// A collection of <see cref="ResolutionWorkOrderNoteCategoryInfo"/>
    /// </summary>
    [Serializable]
    internal class BaseResolutionWorkOrderNoteCategoryInfoCollection : BOMCollection<ResolutionWorkOrderNoteCategoryInfo>
    {
        /// <summary>
        /// Constructs this BrariVan.Core.BOM.HelpDesk.BaseResolutionWorkOrderNoteCategoryInfoCollection
        /// </summary>
        internal BaseResolutionWorkOrderNoteCategoryInfoCollection()
        {
        }

        /// <summary>
        /// Constructs this BrariVan.Core.BOM.HelpDesk.BaseResolutionWorkOrderNoteCategoryInfoCollection
        /// </summary>
        /// <param name="l">The IList to construct from</param>
        internal BaseResolutionWorkOrderNoteCategoryInfoCollection(IList l)
            : base(l)
        {
        }

        /// <summary>
        /// Constructs this BrariVan.Core.BOM.HelpDesk.BaseResolutionWorkOrderNoteCategoryInfoCollection
        /// </summary>
        /// <param name="l">The IList to construct from</param>
        /// <param name="maxCapacity">The maximum capacity of this collection, beyond which storage will be deleted</param>
        internal BaseResolutionWorkOrderNoteCategoryInfoCollection(IList l, int maxCapacity)
            : base(l, maxCapacity)
        {
        }

        /// <summary>
        /// Constructs this BrariVan.Core.BOM.HelpDesk.BaseResolutionWorkOrderNoteCategoryInfoCollection
        /// </summary>
        /// <param name="l">The IList to construct from</param>
        /// <param name="source">The source object to which this collection belongs</param>
        /// <param name="targetFieldName">The source object's field name this collection reflects</param>
        internal BaseResolutionWorkOrderNoteCategoryInfoCollection(IList l, object source, string targetFieldName)
            : base(l, source, targetFieldName)
        {
        }
    }
}
