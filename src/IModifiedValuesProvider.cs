using System.Collections ;

namespace BrariVan.Core.BOM
{
	/// <summary>
	/// Declares a common interface for a BOM object that also supports provision of its
	/// modified values.
	/// </summary>
	public interface IModifiedValuesProvider
	{
		/// <summary>
		/// Retrieves a collection of MemberVariableNameValuePair objects containing only the BOM objects
		/// private variables that have been modified.
		/// </summary>
		/// <returns>A <i>Hashtable</i> containing the modified values.</returns>
		/// <remarks>
		/// Returns a null (Nothing) reference for BOM objects that do not persist any data
		/// to the database or if the BOM object has no changes.
		/// </remarks>
		Hashtable GetModifiedValues() ;
	}
}
