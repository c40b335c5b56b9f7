/*
 * Provides a typed binding collection of SoftwareStatusType codes and the internal BOMCollection
 * subclass behind it. Public constructors that take a list wrap it in a new
 * BaseSoftwareStatusTypeCollection, forwarding a capacity or a source object and target field name
 * when given; the parameterless one leaves the inner collection to the BindingCollection default.
 */
using System;
using System.Collections.Generic;
using BrariVan.Core.BOM.Security;
using System.Collections;

namespace BrariVan.Core.BOM.Inventory
{
    [Serializable]
    public class SoftwareStatusTypeCollection : BindingCollection<SoftwareStatusType>
    {
        public SoftwareStatusTypeCollection()
            : base()
        {
        }

        public SoftwareStatusTypeCollection(IList l)
            : base(new BaseSoftwareStatusTypeCollection(l))
        {
        }

        public SoftwareStatusTypeCollection(IList l, Int32 maxCapacity)
            : base(new BaseSoftwareStatusTypeCollection(l, maxCapacity))
        {
        }

        public SoftwareStatusTypeCollection(IList l, Object source, String targetFieldName)
            : base(new BaseSoftwareStatusTypeCollection(l, source, targetFieldName))
        {
        }
    }

    /// <summary>
    /// Storage type whose constructors only pass their arguments on to BOMCollection.
    /// </summary>
    [Serializable]
    internal class BaseSoftwareStatusTypeCollection : BOMCollection<SoftwareStatusType>
    {
        internal BaseSoftwareStatusTypeCollection()
            : base()
        {
        }

        internal BaseSoftwareStatusTypeCollection(IList l)
            : base(l)
        {
        }

        internal BaseSoftwareStatusTypeCollection(IList l, Int32 maxCapacity)
            : base(l, maxCapacity)
        {
        }

        internal BaseSoftwareStatusTypeCollection(IList l, Object source, String targetFieldName)
            : base(l, source, targetFieldName)
        {
        }
    }
}
