using BrariVan.Utility.Filter ;

namespace BrariVan.Core.BOM
{
	/// <summary>
	/// Provides common methods and properties used by BOM collection classes.
	/// </summary>
	public interface IBOMCollection
	{
		/// <summary>
		/// Retrieves the null representation value for a given string key.
		/// </summary>
		/// <param name="keyString">A <i>string</i> containing the key string to process.</param>
		object GetNullRepresentation( string keyString ) ;

		/// <summary>
		/// Gets the IBOMCollection instance representing the page subset of items.
		/// </summary>
		/// <param name="pageSize">An <i>int</i> specifying the number of items on a page of results.</param>
		/// <param name="pageNumber">An <i>int</i> specifying the page number to display.</param>
		/// <returns>An <i>IBOMCollection</i> containing the requested page of items.</returns>
		IBOMCollection GetPage( int pageSize, int pageNumber ) ;

		/// <summary>
		/// Gets the IBOMCollection instance representing the filtered subset of items.
		/// </summary>
		/// <param name="filterParameters">A <i>FilterParameterCollection</i> specifying the collection of parameters to be used to check for object inclusion.</param>
		/// <returns>An <i>IBOMCollection</i> containing the requested filtered list of items.</returns>
		IBOMCollection Filter( FilterParameterCollection filterParameters ) ;
	}
}
