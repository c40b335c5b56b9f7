namespace BrariVan.Core.BOM.Common.ScheduledTasks
{
	/// <summary>
	/// Describes the types of frequencies when a task may execute.
	/// </summary>
	public enum FrequencyType
	{
		/// <summary>
		/// The task executes every hour.
		/// </summary>
		Hourly,

		/// <summary>
		/// The task executes every day.
		/// </summary>
		Daily,

		/// <summary>
		/// The task executes each week on specified days.
		/// </summary>
		Weekly,

		/// <summary>
		/// The task executes each month on specified days.
		/// </summary>
		Monthly
	}
}
