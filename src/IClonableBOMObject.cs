namespace BrariVan.Core.BOM
{
	/// <summary>
	/// Interface to control cloning of BOM objects.
	/// </summary>
	public interface IClonableBOMObject
	{
		/// <summary>
		/// Clones this instance of BOM object.
		/// </summary>
		/// <returns>Returns the clone of this BOM object.</returns>
		object Clone() ;

		/// <summary>
		/// Clones this instance of BOM object.
		/// </summary>
		/// <param name="deepClone">Specifies whether to clone the entire object graph or just the first level embedded objects.</param>
		/// <returns>Returns the clone of this BOM object.</returns>
		object Clone( bool deepClone ) ;

		/// <summary>
		/// Clones this instance of BOM object.
		/// </summary>
		/// <param name="deepClone">Specifies whether to clone the entire object graph or just the first level embedded objects.</param>
		/// <param name="clearId">Specifies whether to also clear out the embedded's object id.</param>
		/// <returns>Returns the clone of this BOM object.</returns>
		object Clone( bool deepClone, bool clearId ) ;
	}
}
