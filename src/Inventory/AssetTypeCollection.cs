using System;
using System.Collections;

using BrariVan.Utility.Common;

namespace BrariVan.Core.BOM.Inventory
{
    /// <summary>
    /// A collection of <see cref="AssetType"> objects
    /// </summary>
	[Serializable]
    public class AssetTypeCollection : BindingCollection<AssetType>
    {
		/// <summary>
		/// Find asset type in the collection that has the specified Id.
		/// </summary>
		/// <param name="assetTypeId">Asset Type Id.</param>
		/// <returns></returns>
		public AssetType FindAssetTypeById( int assetTypeId )
		{
			// A linear scan that returns the first match by Id; with duplicate ids, later items
			// are never returned.
			foreach ( AssetType item in this )  {
				if ( item.Id == assetTypeId ) {
					return item;
				}
			}
            // A missing id gives null, not an exception.
            return null;
		}

		/// <summary>
		/// Search the assettypes for a name that corresponds to the asset type name.
		/// </summary>
		/// <param name="localizedAssetTypeName"></param>
		/// <param name="matchingAssetType"></param>
		/// <returns></returns>
		public bool TryGetAssetTypeByLocalizedName( string localizedAssetTypeName, out AssetType matchingAssetType )
		{
			// The out value is null whenever the method returns false.
			matchingAssetType = null;
			foreach ( AssetType assetType in this )  {
				// Exact, case-sensitive, culture-insensitive match. An item whose LocalizedName is
				// null throws NullReferenceException, and a null argument never matches.
				if ( assetType.LocalizedName.Equals( localizedAssetTypeName )) {
					matchingAssetType = assetType;
					return true;
				}
			}
			return false;
		}

        public AssetTypeCollection() {}

        public AssetTypeCollection( IList l ) : base( new BaseAssetTypeCollection( l ))
        {}
        
        public AssetTypeCollection( IList l, int maxCapacity ) : base( new BaseAssetTypeCollection( l, maxCapacity))
        {}
        
        public AssetTypeCollection( IList l, object source, string targetFieldName ) : base( new BaseAssetTypeCollection( l, source, targetFieldName))
        {}
	}   
}
