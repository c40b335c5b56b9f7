using System;

namespace BrariVan.Core.BOM
{
	/// <summary>
	/// Specifies groups items within a List to denote and control functionality within that group.
	/// </summary>
	/// <remarks>
	/// These values should not be modified without a clear understanding of all module references.
	/// To add additional values for user defined field types, add values to the Lookup User Defined Field Type list.
	/// </remarks>
	[Serializable]
	public enum UserDefinedFieldType
	{
		/// <summary>
		/// A value of None indicates that there is no UDF type.
		/// </summary>
		None,

		/// <summary>
		/// UDF Type String Literal
		/// </summary>
		String,

		/// <summary>
		/// UDF Type Date
		/// </summary>
		Date,

		/// <summary>
		/// UDF Type Integer
		/// </summary>
		Integer,

		/// <summary>
		/// UDF Type Double
		/// </summary>
		Double,

		/// <summary>
		/// UDF Type Lookup
		/// </summary>
		Lookup
	}
}
