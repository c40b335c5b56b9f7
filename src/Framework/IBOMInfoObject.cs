namespace BrariVan.Core.BOM
{
	/// <summary>
	/// Marks a read-only information (projection) object.
	/// </summary>
	public interface IBOMInfoObject
	{
	}
}
