using System;
using System.Collections.Generic;
using System.Collections;

namespace BrariVan.Core.BOM.HelpDesk
{
    /// <summary>
    /// A collection of <see cref="IssueDescriptionWorkOrderNoteCategoryInfo"/>
    /// </summary>
    [Serializable]
    public class IssueDescriptionWorkOrderNoteCategoryInfoCollection : BindingCollection<IssueDescriptionWorkOrderNoteCategoryInfo>
    {
        /// <summary>
        /// Constructs this BrariVan.Core.BOM.HelpDesk.IssueDescriptionWorkOrderNoteCategoryInfoCollection
        /// </summary>
        public IssueDescriptionWorkOrderNoteCategoryInfoCollection()
            : base()
        {
        }

        /// <summary>
        /// Constructs this BrariVan.Core.BOM.HelpDesk.IssueDescriptionWorkOrderNoteCategoryInfoCollection
        /// </summary>
        /// <param name="l">The IList to construct from</param>
        public IssueDescriptionWorkOrderNoteCategoryInfoCollection(IList l)
            : base(new BaseIssueDescriptionWorkOrderNoteCategoryInfoCollection(l))
        {
        }

        /// <summary>
        /// Constructs this BrariVan.Core.BOM.HelpDesk.IssueDescriptionWorkOrderNoteCategoryInfoCollection
        /// </summary>
        /// <param name="l">The IList to construct from</param>
        /// <param name="maxCapacity">The maximum capacity of this collection, beyond which storage will be deleted</param>
        public IssueDescriptionWorkOrderNoteCategoryInfoCollection(IList l, int maxCapacity)
            : base(new BaseIssueDescriptionWorkOrderNoteCategoryInfoCollection(l, maxCapacity))
        {
        }

        /// <summary>
        /// Constructs this BrariVan.Core.BOM.HelpDesk.IssueDescriptionWorkOrderNoteCategoryInfoCollection
        /// </summary>
        /// <param name="l">The IList to construct from</param>
        /// <param name="source">The source object to which this collection belongs</param>
        /// <param name="targetFieldName">The source object's field name this collection reflects</param>
        public IssueDescriptionWorkOrderNoteCategoryInfoCollection(IList l, object source, string targetFieldName)
            : base(new BaseIssueDescriptionWorkOrderNoteCategoryInfoCollection(l, source, targetFieldName))
        {
        }
    }

    /// <summary>
    /// A collection of <see cref="IssueDescriptionWorkOrderNoteCategoryInfo"/>
    /// </summary>
    [Serializable]
    internal class BaseIssueDescriptionWorkOrderNoteCategoryInfoCollection : BOMCollection<IssueDescriptionWorkOrderNoteCategoryInfo>
    {
        /// <summary>
        /// Constructs this BrariVan.Core.BOM.HelpDesk.BaseIssueDescriptionWorkOrderNoteCategoryInfoCollection
        /// </summary>
        internal BaseIssueDescriptionWorkOrderNoteCategoryInfoCollection()
        {
        }

        /// <summary>
        /// Constructs this BrariVan.Core.BOM.HelpDesk.BaseIssueDescriptionWorkOrderNoteCategoryInfoCollection
        /// </summary>
        /// <param name="l">The IList to construct from</param>
        internal BaseIssueDescriptionWorkOrderNoteCategoryInfoCollection(IList l)
            : base(l)
        {
        }

        /// <summary>
        /// Constructs this BrariVan.Core.BOM.HelpDesk.BaseIssueDescriptionWorkOrderNoteCategoryInfoCollection
        /// </summary>
        /// <param name="l">The IList to construct from</param>
        /// <param name="maxCapacity">The maximum capacity of this collection, beyond which storage will be deleted</param>
        internal BaseIssueDescriptionWorkOrderNoteCategoryInfoCollection(IList l, int maxCapacity)
            : base(l, maxCapacity)
        {
        }

        /// <summary>
        /// Constructs this BrariVan.Core.BOM.HelpDesk.BaseIssueDescriptionWorkOrderNoteCategoryInfoCollection
        /// </summary>
        /// <param name="l">The IList to construct from</param>
        /// <param name="source">The source object to which this collection belongs</param>
        /// <param name="targetFieldName">The source object's field name this collection reflects</param>
        internal BaseIssueDescriptionWorkOrderNoteCategoryInfoCollection(IList l, object source, string targetFieldName)
            : base(l, source, targetFieldName)
        {
        }
    }
}
