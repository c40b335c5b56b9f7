namespace BrariVan.Core.BOM
{
	/// <summary>
	/// Marks a business object of the library.
	/// </summary>
	public interface IBOMObject
	{
	}
}
