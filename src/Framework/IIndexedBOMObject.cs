namespace BrariVan.Core.BOM
{
	/// <summary>
	/// Marks a business object that is kept in an index.
	/// </summary>
	public interface IIndexedBOMObject
	{
	}
}
