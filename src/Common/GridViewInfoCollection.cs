/*
 * Defines a bindable collection of GridViewInfo items whose list-taking constructors build a
 * BaseGridViewInfoCollection from their arguments and hand it to the BindingCollection base. That
 * inner class passes the list, capacity, source and target field name unchanged to BOMCollection.
 */
namespace BrariVan.Core.BOM.Common
{
    using System;
    using System.Collections;

    [Serializable]
    public class GridViewInfoCollection : BindingCollection<GridViewInfo>
    {
        /// <summary>
        /// Passes nothing to the base, so no inner BaseGridViewInfoCollection is created here.
        /// </summary>
        public GridViewInfoCollection() {}

        public GridViewInfoCollection(IList l)
            : base(new BaseGridViewInfoCollection(l)) {}

        public GridViewInfoCollection(IList l, int maxCapacity)
            : base(new BaseGridViewInfoCollection(l, maxCapacity)) {}

        public GridViewInfoCollection(IList l, object source, string targetFieldName)
            : base(new BaseGridViewInfoCollection(l, source, targetFieldName)) {}
    }

    [Serializable]
    class BaseGridViewInfoCollection : BOMCollection<GridViewInfo>
    {
        internal BaseGridViewInfoCollection() {}

        internal BaseGridViewInfoCollection(IList l)
            : base(l) {}

        internal BaseGridViewInfoCollection(IList l, int maxCapacity)
            : base(l, maxCapacity) {}

        internal BaseGridViewInfoCollection(IList l, object source, string targetFieldName)
            : base(l, source, targetFieldName) {}
    }
}
