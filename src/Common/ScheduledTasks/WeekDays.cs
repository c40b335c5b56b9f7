using System;

namespace BrariVan.Core.BOM.Common.ScheduledTasks
{
	/// <summary>
	/// Repsents the days of the week as individual flags.
	/// </summary>
	[ Flags ]
	public enum WeekDays
	{
		/// <summary>
		/// Represents the short name for Sunday (Sun).
		/// </summary>
		Sunday = 1,

		/// <summary>
		/// Represents the short name for Monday (Mon).
		/// </summary>
		Monday = 2,

		/// <summary>
		/// Represents the short name for Tuesday (Tue).
		/// </summary>
		Tuesday = 4,

		/// <summary>
		/// Represents the short name for Wednesday (Wed).
		/// </summary>
		Wednesday = 8,

		/// <summary>
		/// Represents the short name for Thursday (Thu).
		/// </summary>
		Thursday = 16,

		/// <summary>
		/// Represents the short name for Friday (Fri).
		/// </summary>
		Friday = 32,

		/// <summary>
		/// Represents the short name for Saturday (Sat).
		/// </summary>
		Saturday = 64
	}
}
