/*
 * Provides a typed binding collection of SoftwareType codes over an internal BOMCollection
 * subclass. Each public constructor taking a list wraps it in a new BaseSoftwareTypeCollection,
 * with a capacity or a source object and target field name when supplied, and passes it to
 * BindingCollection; the parameterless constructor uses the base default.
 */
using System;
using System.Collections.Generic;
using BrariVan.Core.BOM.Security;
using System.Collections;

namespace BrariVan.Core.BOM.Inventory
{
    [Serializable]
    public class SoftwareTypeCollection : BindingCollection<SoftwareType>
    {
        public SoftwareTypeCollection()
            : base()
        {
        }

        public SoftwareTypeCollection(IList l)
            : base(new BaseSoftwareTypeCollection(l))
        {
        }

        public SoftwareTypeCollection(IList l, Int32 maxCapacity)
            : base(new BaseSoftwareTypeCollection(l, maxCapacity))
        {
        }

        public SoftwareTypeCollection(IList l, Object source, String targetFieldName)
            : base(new BaseSoftwareTypeCollection(l, source, targetFieldName))
        {
        }
    }

    /// <summary>
    /// Internal storage type; its constructors only forward their arguments to BOMCollection.
    /// </summary>
    [Serializable]
    internal class BaseSoftwareTypeCollection : BOMCollection<SoftwareType>
    {
        internal BaseSoftwareTypeCollection()
            : base()
        {
        }

        internal BaseSoftwareTypeCollection(IList l)
            : base(l)
        {
        }

        internal BaseSoftwareTypeCollection(IList l, Int32 maxCapacity)
            : base(l, maxCapacity)
        {
        }

        internal BaseSoftwareTypeCollection(IList l, Object source, String targetFieldName)
            : base(l, source, targetFieldName)
        {
        }
    }
}
