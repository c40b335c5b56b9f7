namespace BrariVan.Core.BOM
{
	/// <summary>
	/// Indicates that a BOM object supports some sort of string value attribute.
	/// </summary>
	public interface IHasStringValue
	{
		/// <summary>
		/// Gets the underlying string value for the BOM object.
		/// </summary>
		string StringValue { get ; }
	}
}
