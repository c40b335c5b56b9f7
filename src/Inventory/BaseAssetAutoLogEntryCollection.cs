using System;
using System.Collections;

namespace BrariVan.Core.BOM.Inventory
{
	/// <summary>
	/// Backing class for AssetAutoLogEntryCollection.
	/// </summary>
    [Serializable]
    
    internal class BaseAssetAutoLogEntryCollection : BOMCollection<AssetAutoLogEntry>
    {
		#region Constructors
		/// <summary>
        /// Constructs a AssetAutoLogEntry collection.
		/// </summary>
        internal BaseAssetAutoLogEntryCollection()
			: base()
		{}

		/// <summary>
        /// Constructs a AssetAutoLogEntry collection.
		/// </summary>
        internal BaseAssetAutoLogEntryCollection(IList l)
			: base(l)
		{}

		/// <summary>
		/// Constructs a AssetAutoLogEntry collection with a maximum capacity.
		/// </summary>
		/// <param name="maxCapacity">The capacity limit.</param>
        internal BaseAssetAutoLogEntryCollection(IList l, int maxCapacity)
			:base(l, maxCapacity)
		{}		

        /// <summary>
        /// source and targetFieldName give each added item a back-reference to its owner.
        /// </summary>
        internal BaseAssetAutoLogEntryCollection(IList l, object source, string targetFieldName)
            : base(l, source, targetFieldName)
        { }
		#endregion
    }
}
