namespace BrariVan.Core.BOM
{
	/// <summary>
	/// Provides a list of known types of InsertUpdateDelete codes used in audit tracking and
	/// change logging.
	/// </summary>
	public enum InsertUpdateDeleteCodeType
	{
		/// <summary>
		/// Identifies an Unknown code that should not be in the database.
		/// </summary>
		/// <remarks>
		/// Assigned an explicit value of -1 to avoid conflict with the DataAccess.insertUpdateDeleteCodeValue enumeration
		/// that was previously used for this purpose.
		/// </remarks>
		Unknown = -1,

		/// <summary>
		/// Indicates that the code type is add (insert).
		/// </summary>
		Insert = 0,

		/// <summary>
		/// Indicates that the code type is edit (update).
		/// </summary>
		Update = 1,

		/// <summary>
		/// Indicates that the code type is delete.
		/// </summary>
		Delete = 2,
	}
}
