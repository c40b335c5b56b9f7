using System;
using System.Collections;
using System.Collections.Generic;

using BrariVan.Core.BOM.Administration;
using BrariVan.Utility.Common;
using BrariVan.Utility.Filter;

namespace BrariVan.Core.BOM.Inventory
{
	/// <summary>
	/// A collection of AssetTypeInfo objects
	/// </summary>
	[Serializable]   
	public class AssetTypeInfoCollection : BindingCollection< AssetTypeInfo >, IClonableCollection
	{
		/// <summary>
		/// Find asset type info in the collection that has the specified Id.
		/// </summary>
		/// <param name="assetTypeId">Asset Type Id.</param>
		/// <returns></returns>
		public AssetTypeInfo FindAssetTypeInfoById( int assetTypeId )
		{
			// The first item with a matching Id wins; null if none.
			foreach ( AssetTypeInfo item in this )  {
				if ( item.Id== assetTypeId ) {
					return item;
				}
			}
			return null;
		}

		#region Constructors
		/// <summary>
		/// Create new empty collection.
		/// </summary>
		public AssetTypeInfoCollection() : base()
		{ }

		/// <summary>
		/// Returns a new collection containing elements of the given collection.
		/// </summary>
		/// <param name="l">Collection to create the new
		/// collection with.</param>
		public AssetTypeInfoCollection( IList l ) : base( new BaseAssetTypeInfoCollection( l ))
		{ }

		/// <summary>
		/// Returns a new collection with a predefined expansion capacity.
		/// </summary>
		/// <param name="maxCapacity">New collection's initial
		/// expansion capacity</param>
		public AssetTypeInfoCollection( IList l, int maxCapacity ) : base( new BaseAssetTypeInfoCollection( l, maxCapacity ))
		{}

		/// <summary>
		/// Returns a new collection with a predefined expansion capacity
		/// and target "Deletion notifier".
		/// </summary>
		/// <param name="l"></param>
		/// <param name="source"></param>
		/// <param name="targetFieldName"></param>
		public AssetTypeInfoCollection( IList l, object source, string targetFieldName ) : base( new BaseAssetTypeInfoCollection( l, source, targetFieldName ))
		{}
		#endregion
#region IClonableCollection
		/// <summary>
		/// Create a new deep clone of the this collection.
		/// </summary>
		/// <returns>Newly create clone.</returns>
		public object Clone()
		{
			// The parameterless Clone is always deep.
			return Clone(true);
		}

		/// <summary>
		/// Create a new clone of the this collection.
		/// </summary>
		/// <returns>Newly create clone.</returns>
		public object Clone( bool deepClone )
		{
			AssetTypeInfoCollection newCollection = new AssetTypeInfoCollection();

			// The clone copies the wrapper's capacity, source and target field name, so it behaves
			// like the original. The source object is shared, not copied.
			newCollection._bomCollection._maxCapacity = _bomCollection._maxCapacity;
			newCollection._bomCollection._source = _bomCollection._source;
			newCollection._bomCollection._targetFieldName = _bomCollection._targetFieldName;

			foreach( AssetTypeInfo item in this )
			{
				// The deepClone flag is passed to each item's own Clone, so how deep it goes
				// depends on AssetTypeInfo.
				newCollection.Add( (AssetTypeInfo)item.Clone( deepClone ));
			}
			return newCollection;
		}
		#endregion
		#region KeyStringCache implementation
		/// <summary>
		/// Returns a (NULL) representation (AsssetTypeInfo) for the given keyString.
		/// </summary>
		/// <param name="keyString"></param>
		/// <returns></returns>
		public override object GetNullRepresentation( string keyString )
		{
			// Builds a placeholder AssetTypeInfo from the key string alone, for keys that have no
			// real entry.
			AssetTypeInfo item = new AssetTypeInfo( keyString );
			return item;
		}
		#endregion
	}
}
