/*
 * Defines an internal collection of StickyProperty items on BOMCollection. Each constructor only
 * forwards its list, capacity limit, or source object and target field name to the base class, and
 * StickyPropertyCollection wraps instances of it.
 */
using System;
using System.Collections;

namespace BrariVan.Core.BOM.Inventory
{
    [Serializable]
    internal class BaseStickyPropertyCollection : BOMCollection<StickyProperty>
    {
        internal BaseStickyPropertyCollection() { }
        internal BaseStickyPropertyCollection(System.Collections.IList l) : base(l) { }
        internal BaseStickyPropertyCollection(System.Collections.IList l, int maxCapacity) : base(l, maxCapacity) { }
        internal BaseStickyPropertyCollection(System.Collections.IList l, object source, string targetFieldName) : base(l, source, targetFieldName) { }
    }
}
