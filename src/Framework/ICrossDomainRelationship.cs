namespace BrariVan.Core.BOM
{
	/// <summary>
	/// Marks an object that relates objects of two domains.
	/// </summary>
	public interface ICrossDomainRelationship
	{
	}
}
