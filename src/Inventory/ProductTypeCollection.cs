/*
 * Bindable list of product types whose constructors wrap the given list in an internal
 * BaseProductTypeCollection, with an optional capacity limit or an owner object and target field
 * name.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using DevExpress.Xpo;

namespace BrariVan.Core.BOM.Inventory
{
    [Serializable]
    public class ProductTypeCollection : BindingCollection<ProductType>
    {
        public ProductTypeCollection() { }
        public ProductTypeCollection(IList l) : base(new BaseProductTypeCollection(l)) { }
        public ProductTypeCollection(IList l, int maxCapacity) : base(new BaseProductTypeCollection(l, maxCapacity)) { }
        public ProductTypeCollection(IList l, object source, string targetFieldName) : base(new BaseProductTypeCollection(l, source, targetFieldName)) { }
    }

    /// <summary>
    /// Concrete BOMCollection for product types that passes every constructor argument straight to
    /// the base.
    /// </summary>
    [Serializable]
    internal class BaseProductTypeCollection : BOMCollection<ProductType>
    {
        internal BaseProductTypeCollection() { }
        internal BaseProductTypeCollection(IList l) : base(l) { }
        internal BaseProductTypeCollection(IList l, int maxCapacity) : base(l, maxCapacity) { }
        internal BaseProductTypeCollection(IList l, object source, string targetFieldName) : base(l, source, targetFieldName) { }
    }
}
