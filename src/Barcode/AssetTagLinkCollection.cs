/*
 * Gives AssetTagLink objects a bindable collection type. AssetTagLinkCollection extends
 * BindingCollection, and each constructor that takes an IList wraps that list in a
 * BaseAssetTagLinkCollection, which hands the list and the capacity or owner and field name on to
 * BOMCollection unchanged.
 */
using System;
using System.Collections.Generic;
using System.Collections;

namespace BrariVan.Core.BOM.Barcode
{
    [Serializable]
    public class AssetTagLinkCollection : BindingCollection<AssetTagLink>
    {
        #region Constructors
        /// <summary>
        /// Uses the base collection's default setup instead of wrapping a supplied list.
        /// </summary>
        public AssetTagLinkCollection()
            : base() { }

        public AssetTagLinkCollection(IList l)
            : base(new BaseAssetTagLinkCollection(l)) { }

        public AssetTagLinkCollection(IList l, int maxCapacity)
            : base(new BaseAssetTagLinkCollection(l, maxCapacity)) { }

        public AssetTagLinkCollection(IList l, object source, string targetFieldName)
            : base(new BaseAssetTagLinkCollection(l, source, targetFieldName)) { }

        #endregion
    }

    [Serializable]
    class BaseAssetTagLinkCollection : BOMCollection<AssetTagLink>
    {
        #region Constructors
        internal BaseAssetTagLinkCollection()
            : base() { }

        internal BaseAssetTagLinkCollection(IList l)
            : base(l) { }

        internal BaseAssetTagLinkCollection(IList l, int maxCapacity)
            : base(l, maxCapacity) { }

        internal BaseAssetTagLinkCollection(IList l, object source, string targetFieldName)
            : base(l, source, targetFieldName) { }
        #endregion
    }
}
