namespace BrariVan.Core.BOM
{
	/// <summary>
	/// Provides a mechanism for retrieving string values used for auto completion
	/// of combo box control entries.
	/// </summary>
	public interface IAutoCompletable
	{
		/// <summary>
		/// Retrieves the string value for a given property used in an auto complete control.
		/// </summary>
		/// <param name="propertyName">A <i>string</i> containing the name of the property to search.</param>
		/// <returns>A <i>string</i> containing the value of the specified property.</returns>
		string GetPropertyStringValue( string propertyName ) ;
	}
}
