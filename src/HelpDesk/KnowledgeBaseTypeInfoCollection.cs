/*
 * Holds KnowledgeBaseTypeInfo records for data binding. Each public constructor that takes a list
 * wraps it in an internal BaseKnowledgeBaseTypeInfoCollection and passes that to
 * BindingCollection. The capacity, source object and target field name are forwarded unchanged.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace BrariVan.Core.BOM.HelpDesk
{
    [Serializable]
    public class KnowledgeBaseTypeInfoCollection : BindingCollection<KnowledgeBaseTypeInfo>
    {
        #region Constructors

        /// <summary>
        /// Passes no inner collection, so the initial state comes from BindingCollection's
        /// parameterless constructor.
        /// </summary>
        public KnowledgeBaseTypeInfoCollection() { }

        public KnowledgeBaseTypeInfoCollection(IList l) : base(new BaseKnowledgeBaseTypeInfoCollection(l)) { }

        public KnowledgeBaseTypeInfoCollection(IList l, int maxCapacity) : base(new BaseKnowledgeBaseTypeInfoCollection(l, maxCapacity)) { }

        public KnowledgeBaseTypeInfoCollection(IList l, object source, string targetFieldName) :
            base(new BaseKnowledgeBaseTypeInfoCollection(l, source, targetFieldName)) { }

        #endregion
    }

    [Serializable]
    internal class BaseKnowledgeBaseTypeInfoCollection : BOMCollection<KnowledgeBaseTypeInfo>
    {
        /// <summary>
        /// Typed BOMCollection subclass; each constructor only forwards its arguments to the base.
        /// </summary>
        internal BaseKnowledgeBaseTypeInfoCollection(){}

        internal BaseKnowledgeBaseTypeInfoCollection(IList l) : base(l){}

        internal BaseKnowledgeBaseTypeInfoCollection(IList l, int maxCapacity) : base(l, maxCapacity){}

        internal BaseKnowledgeBaseTypeInfoCollection(IList l, object source, string targetFieldName) :
            base(l, source, targetFieldName){}
    }
}
