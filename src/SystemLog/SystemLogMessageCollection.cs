/*
 * Gives SystemLogMessage a bindable collection type. Each public constructor that takes a list
 * wraps it in the internal BaseSystemLogMessageCollection, passing the capacity, or the source
 * object and target field name, through unchanged. The parameterless constructor calls the base
 * with no inner collection.
 */
using System;
using System.Collections;

namespace BrariVan.Core.BOM.SystemLog
{
    [Serializable]
    public class SystemLogMessageCollection : BindingCollection<SystemLogMessage>
    {
        public SystemLogMessageCollection()
            : base()
        { }

        public SystemLogMessageCollection(IList l)
            : base(new BaseSystemLogMessageCollection(l))
        { }

        public SystemLogMessageCollection(IList l, int maxCapacity)
            : base(new BaseSystemLogMessageCollection(l, maxCapacity))
        { }

        public SystemLogMessageCollection(IList l, Object source, string targetFieldName)
            : base(new BaseSystemLogMessageCollection(l, source, targetFieldName))
        { }
    }

    /// <summary>
    /// Internal typed layer over BOMCollection; every constructor only forwards its arguments to
    /// the base.
    /// </summary>
    [Serializable]
    internal class BaseSystemLogMessageCollection : BOMCollection<SystemLogMessage>
    {
        internal BaseSystemLogMessageCollection()
            : base()
        { }

        internal BaseSystemLogMessageCollection(IList l)
            : base(l)
        { }

        internal BaseSystemLogMessageCollection(IList l, int maxCapacity)
            : base(l, maxCapacity)
        { }

        internal BaseSystemLogMessageCollection(IList l, Object source, string targetFieldName)
            : base(l, source, targetFieldName)
        { }
    }
}
