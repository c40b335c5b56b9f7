namespace BrariVan.Core.BOM
{
	/// <summary>
	/// Defines common functionality for BOM collection objects that support cloning.
	/// </summary>
	public interface IClonableCollection
	{
		/// <summary>
		/// Returns a clone of the current instance of the BOM collection.
		/// </summary>
		/// <returns>Returns the clone of this BOM collection.</returns>
		object Clone() ;

		/// <summary>
		/// Returns a clone of the current instance of the BOM collection.
		/// </summary>
		/// <param name="deepClone">True to perform a deep clone operation which clones all embedded objects
		/// while false to return a shallow clone.</param>
		/// <returns>Returns the clone of this BOM collection.</returns>
		object Clone( bool deepClone ) ;
	}
}
