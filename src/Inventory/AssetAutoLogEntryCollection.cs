using System.Collections;
using System;

namespace BrariVan.Core.BOM.Inventory
{
    /// <summary>
    /// BindingCollection for the AssetAutoLogEntry class.
    /// </summary>
    [Serializable]
    public class AssetAutoLogEntryCollection : BindingCollection<AssetAutoLogEntry>
    {
        /// <summary>
        /// Empty collection with no backing list, capacity limit or owner.
        /// </summary>
        public AssetAutoLogEntryCollection()
            : base()
        { }

        public AssetAutoLogEntryCollection(IList l)
            : base(new BaseAssetAutoLogEntryCollection(l))
        { }

        /// <summary>
        /// Constructs a AssetAutoLogEntry collection with a maximum capacity.
        /// </summary>
        /// <param name="maxCapacity">The capacity limit.</param>
        public AssetAutoLogEntryCollection(IList l, int maxCapacity)
            : base(new BaseAssetAutoLogEntryCollection(l, maxCapacity))
        { }

        /// <summary>
        /// Items added get source written into the field named by targetFieldName.
        /// </summary>
        public AssetAutoLogEntryCollection(IList l, object source, string targetFieldName)
            : base(new BaseAssetAutoLogEntryCollection(l, source, targetFieldName))
        { }
    }
}
