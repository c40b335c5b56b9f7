namespace BrariVan.Core.BOM.Dashboard
{
	/// <summary>
	/// Defines algoithmn types by an identifier which describes how to aggregate a value. ie. sum, average, percentage
	/// of total, differences etc...
	/// </summary>
	public enum AggregatedType
	{
		/// <summary>
		/// Specifies that the aggregated type is unknown.
		/// </summary>
		Unknown = 0,

		/// <summary>
		/// Specifies that the values should be summed.
		/// </summary>
		Sum = 1,

		/// <summary>
		/// Specifies that the values should be counted using distinct values.
		/// </summary>
		CountDistinct = 2,

		/// <summary>
		/// Specifies that the values should be averaged.
		/// </summary>
		Average = 3,

		/// <summary>
		/// Specifies that the value is a percentage of the total data item count of values.
		/// </summary>
		Percentage = 4,

		/// <summary>
		/// Specifies that the value represents a daily average and will average the values based on the dates span.
		/// </summary>
		DailyAverage = 5
	}
}
