/*
 * A public bindable collection of StickyProperty items. Each constructor except the parameterless
 * one builds a BaseStickyPropertyCollection from its arguments and passes that to
 * BindingCollection.
 */
using System;
using System.Collections;

namespace BrariVan.Core.BOM.Inventory
{
    [Serializable]
    public class StickyPropertyCollection : BindingCollection<StickyProperty>
    {
        public StickyPropertyCollection() { }
        public StickyPropertyCollection(System.Collections.IList l) : base(new BaseStickyPropertyCollection(l)) { }
        public StickyPropertyCollection(System.Collections.IList l, int maxCapacity) : base(new BaseStickyPropertyCollection(l, maxCapacity)) { }
        public StickyPropertyCollection(System.Collections.IList l, object source, string targetFieldName) : base(new BaseStickyPropertyCollection(l, source, targetFieldName)) { }
    }
}
