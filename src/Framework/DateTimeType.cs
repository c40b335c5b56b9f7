namespace BrariVan.Utility.Common
{
	/// <summary>
	/// Tells whether a date is in local time or in UTC.
	/// </summary>
	public enum DateTimeType
	{
		Local,
		UtcTime
	}
}
