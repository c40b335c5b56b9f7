using System;

namespace BrariVan.Core.BOM
{
	/// <summary>
	/// Indicates the data type of a field change.
	/// </summary>
	public enum DbChangeLogDataType
	{
		/// <summary>
		/// Indicates an unknown data type.
		/// </summary>
		/// <remarks>
		/// Assigned an explicit value of -1 to avoid conflict with the DataAccess.dataTypeChangeValue enumeration
		/// that was previously used for this purpose.
		/// </remarks>
		Unknown = -1,

		/// <summary>
		/// Indicates that the value is an integer data type.
		/// </summary>
		Integer = 0,

		/// <summary>
		/// Indicates that the data type is a string.
		/// </summary>
		String = 1,

		/// <summary>
		/// Indicates that the data type is a memo.
		/// </summary>
		Text = 2,

		/// <summary>
		/// Indicates that the data type is a datetime.
		/// </summary>
		DateTime = 3,
	}
}
