using System;
using System.Collections;
using System.Collections.Generic;

namespace BrariVan.Core.BOM.SoftwareLicensing
{
	/// <summary>
	/// Use this class as a hook to access features of AssetRelationship that we haven't bothered to hook up
	/// in the normal AssetRelationshipCollection object.  
	/// 
	/// It is best to use the methods and properties in AssetRelationshipCollection whenever possible 
	/// so you don't have to know so much about what's going on behind the scenes.  We try to make 
	/// BindingCollection feel just like any other collection so people don't feel the need to use
	/// these advanced features.
	/// </summary>
	[Serializable]
	internal class BaseAssetRelationshipCollection : BOMCollection<AssetRelationship>
	{
		/// <summary>
		/// Creates an empty collection tied to no source object.
		/// </summary>
		internal BaseAssetRelationshipCollection() : base() { }
		/// <summary>
		/// Starts the collection with the items of the given list.
		/// </summary>
		internal BaseAssetRelationshipCollection(IList l) : base(l) { }
		/// <summary>
		/// The maximum capacity is passed to the base unchanged.
		/// </summary>
		internal BaseAssetRelationshipCollection(IList l, int maxCapacity) : base(l, maxCapacity) { }
		/// <summary>
		/// Ties stored objects to the source object through the named target field.
		/// </summary>
		internal BaseAssetRelationshipCollection(IList l, object source, string targetFieldName) : base(l, source, targetFieldName) { }
	}
}
