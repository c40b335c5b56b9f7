namespace BrariVan.Core.BOM.Dashboard
{
	/// <summary>
	/// Describes the type of time slice a dashboard item uses to filter values.
	/// </summary>
	public enum TimeSlice
	{
		/// <summary>
		/// Unknown or unspecified time slice.
		/// </summary>
		Unknown = 0,

		/// <summary>
		/// The items that have been created or modified within the current day.
		/// </summary>
		Today = 1,

		/// <summary>
		/// The items that have been created or modified within the previous day.
		/// </summary>
		Yesterday = 2,

		/// <summary>
		/// The items that have been created or modified in the previous day to now.
		/// </summary>
		SinceYesterday = 3,

		/// <summary>
		/// The items that have been created or modified within the current week.
		/// </summary>
		ThisWeek = 4,

		/// <summary>
		/// The items that have been created or modified within the previous week.
		/// </summary>
		LastWeek = 5,

		/// <summary>
		/// The items that have been created or modified in the past seven days.
		/// </summary>
		PastWeek = 6,

		/// <summary>
		/// The items that have been created or modified within the current month.
		/// </summary>
		ThisMonth = 7,

		/// <summary>
		/// The items that have been created or modified within the previous month.
		/// </summary>
		LastMonth = 8,

		/// <summary>
		/// The items that have been created or modified in the past thirty days.
		/// </summary>
		PastMonth = 9,

		/// <summary>
		/// The items that have been created or modified within the current quarter.
		/// </summary>
		ThisQuarter = 10,

		/// <summary>
		/// The items that have been created or modified within the previous quarter.
		/// </summary>
		LastQuarter = 11,

		/// <summary>
		/// The items that have been created or modified in the past 13 weeks or three months.
		/// </summary>
		PastQuarter = 12,

		/// <summary>
		/// The items that have been created or modified within the current year.
		/// </summary>
		ThisYear = 13,

		/// <summary>
		/// The items that have been created or modified within the previous year.
		/// </summary>
		LastYear = 14,

		/// <summary>
		/// The items that have been created or modified in the past 52 weeks or twelve months.
		/// </summary>
		PastYear = 15
	}
}
