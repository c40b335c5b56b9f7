namespace BrariVan.Core.BOM
{
	/// <summary>
	/// Provides a generic interface for an object that provides object identify information.
	/// </summary>
	public interface IIdentifiable<out T>
	{
		/// <summary>
		/// Gets the underlying identifier of the object.
		/// </summary>
		T Id { get ; }
	}
}
