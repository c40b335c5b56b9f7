using System;
using System.Collections.Generic;
using System.Collections;

namespace BrariVan.Core.BOM.HelpDesk
{
    /// <summary>
    /// A collection of <see cref="IssueDescriptionWorkOrderNote"/>
    /// </summary>
    [Serializable]
    public class IssueDescriptionWorkOrderNoteCollection : BindingCollection<IssueDescriptionWorkOrderNote>
    {
        /// <summary>
        /// Constructs this BrariVan.Core.BOM.HelpDesk.IssueDescriptionWorkOrderNoteCollection
        /// </summary>
        public IssueDescriptionWorkOrderNoteCollection()
            : base()
        {
        }

        /// <summary>
        /// Constructs this BrariVan.Core.BOM.HelpDesk.IssueDescriptionWorkOrderNoteCollection
        /// </summary>
        /// <param name="l">The IList to construct from</param>
        public IssueDescriptionWorkOrderNoteCollection(IList l)
            : base(new BaseIssueDescriptionWorkOrderNoteCollection(l))
        {
        }

        /// <summary>
        /// Constructs this BrariVan.Core.BOM.HelpDesk.IssueDescriptionWorkOrderNoteCollection
        /// </summary>
        /// <param name="l">The IList to construct from</param>
        /// <param name="maxCapacity">The maximum capacity of this collection, beyond which storage will be deleted</param>
        public IssueDescriptionWorkOrderNoteCollection(IList l, int maxCapacity)
            : base(new BaseIssueDescriptionWorkOrderNoteCollection(l, maxCapacity))
        {
        }

        /// <summary>
        /// Constructs this BrariVan.Core.BOM.HelpDesk.IssueDescriptionWorkOrderNoteCollection
        /// </summary>
        /// <param name="l">The IList to construct from</param>
        /// <param name="source">The source object to which this collection belongs</param>
        /// <param name="targetFieldName">The source object's field name this collection reflects</param>
        public IssueDescriptionWorkOrderNoteCollection(IList l, object source, string targetFieldName)
            : base(new BaseIssueDescriptionWorkOrderNoteCollection(l, source, targetFieldName))
        {
        }
    }

    /// <summary>
    /// A collection of <see cref="IssueDescriptionWorkOrderNote"/>
    /// </summary>
    [Serializable]
    internal class BaseIssueDescriptionWorkOrderNoteCollection : BOMCollection<IssueDescriptionWorkOrderNote>
    {
        /// <summary>
        /// Constructs this BrariVan.Core.BOM.HelpDesk.BaseIssueDescriptionWorkOrderNoteCollection
        /// </summary>
        internal BaseIssueDescriptionWorkOrderNoteCollection()
        {
        }

        /// <summary>
        /// Constructs this BrariVan.Core.BOM.HelpDesk.BaseIssueDescriptionWorkOrderNoteCollection
        /// </summary>
        /// <param name="l">The IList to construct from</param>
        internal BaseIssueDescriptionWorkOrderNoteCollection(IList l)
            : base(l)
        {
        }

        /// <summary>
        /// Constructs this BrariVan.Core.BOM.HelpDesk.BaseIssueDescriptionWorkOrderNoteCollection
        /// </summary>
        /// <param name="l">The IList to construct from</param>
        /// <param name="maxCapacity">The maximum capacity of this collection, beyond which storage will be deleted</param>
        internal BaseIssueDescriptionWorkOrderNoteCollection(IList l, int maxCapacity)
            : base(l, maxCapacity)
        {
        }

        /// <summary>
        /// Constructs this BrariVan.Core.BOM.HelpDesk.BaseIssueDescriptionWorkOrderNoteCollection
        /// </summary>
        /// <param name="l">The IList to construct from</param>
        /// <param name="source">The source object to which this collection belongs</param>
        /// <param name="targetFieldName">The source object's field name this collection reflects</param>
        internal BaseIssueDescriptionWorkOrderNoteCollection(IList l, object source, string targetFieldName)
            : base(l, source, targetFieldName)
        {
        }
    }
}
