namespace BrariVan.Core.BOM
{
	/// <summary>
	/// Marks a read-only information object that the data store identifies by an id.
	/// </summary>
	public interface IBOMInfoObjectWithId
	{
	}
}
