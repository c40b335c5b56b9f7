namespace BrariVan.Core.BOM
{
	/// <summary>
	/// Marks a business object that the data store identifies by an id.
	/// </summary>
	public interface IBOMObjectWithId
	{
	}
}
