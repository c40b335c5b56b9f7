using System;
using System.Collections;
using System.Collections.Generic;

namespace BrariVan.Core.BOM.SoftwareLicensing
{
	/// <summary>
	/// Use this class to represent collection of AssetRelationship objects. 
	/// <seealso cref="AssetRelationship"  />
	/// <seealso cref="BindingCollection{AssetRelationship}"  /> 
	/// </summary>
	[Serializable]
	public class AssetRelationshipCollection : BindingCollection<AssetRelationship>
	{
		/// <summary>
		/// Initializes a new AssetRelationshipCollection.
		/// </summary>
		public AssetRelationshipCollection() { }
		/// <summary>
		/// Initializes a new AssetRelationshipCollection with the AssetRelationships in the specified list.
		/// </summary>
		public AssetRelationshipCollection(IList l) : base(new BaseAssetRelationshipCollection(l)) { }
		/// <summary>
		/// Initializes a new instance of the class with the AssetRelationships in the specified list and a maximum capacity for the collection.
		/// </summary>
		public AssetRelationshipCollection(IList l, int maxCapacity) : base(new BaseAssetRelationshipCollection(l, maxCapacity)) { }
		/// <summary>
		/// Initializes a new AssetRelationshipCollection with the AssetRelationships in the specified list. 
		/// Objects stored in the new collection will be tied to the specified source object.  
		/// The targetFieldName property can be used to specify which field in the collection the source is tied to (such as, Products, Products.Count, Accumulators[TestId], etc).
		/// </summary>
		public AssetRelationshipCollection(IList l, object source, string targetFieldName) : base(new BaseAssetRelationshipCollection(l, source, targetFieldName)) { }
	}
}
