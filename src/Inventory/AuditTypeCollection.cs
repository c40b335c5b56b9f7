/*
 * Provides a typed binding collection of AuditType codes over an internal BOMCollection subclass.
 * Each public constructor that takes a list wraps it in a new BaseAuditTypeCollection, forwarding
 * the capacity or the source object and target field name when supplied, and passes that to
 * BindingCollection; the parameterless one relies on the base default.
 */
using System;
using System.Collections.Generic;
using BrariVan.Core.BOM.Security;
using System.Collections;

namespace BrariVan.Core.BOM.Inventory
{
    [Serializable]
    public class AuditTypeCollection : BindingCollection<AuditType>
    {
        public AuditTypeCollection()
            : base()
        {
        }

        public AuditTypeCollection(IList l)
            : base(new BaseAuditTypeCollection(l))
        {
        }

        public AuditTypeCollection(IList l, Int32 maxCapacity)
            : base(new BaseAuditTypeCollection(l, maxCapacity))
        {
        }

        public AuditTypeCollection(IList l, Object source, String targetFieldName)
            : base(new BaseAuditTypeCollection(l, source, targetFieldName))
        {
        }
    }

    /// <summary>
    /// Internal storage type whose constructors only forward their arguments to BOMCollection.
    /// </summary>
    [Serializable]
    internal class BaseAuditTypeCollection : BOMCollection<AuditType>
    {
        internal BaseAuditTypeCollection()
            : base()
        {
        }

        internal BaseAuditTypeCollection(IList l)
            : base(l)
        {
        }

        internal BaseAuditTypeCollection(IList l, Int32 maxCapacity)
            : base(l, maxCapacity)
        {
        }

        internal BaseAuditTypeCollection(IList l, Object source, String targetFieldName)
            : base(l, source, targetFieldName)
        {
        }
    }
}
