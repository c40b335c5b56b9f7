namespace BrariVan.Core.BOM
{
	/// <summary>
	/// Marks an object that can stand as an item of a combo box.
	/// </summary>
	public interface IComboBoxObject
	{
	}
}
