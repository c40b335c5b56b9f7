namespace BrariVan.Core.BOM.Administration
{
	/// <summary>
	/// Enumerates values for the days of the week used in operating times for SLA's.
	/// </summary>
	public enum OperatingDayOfWeek
	{
		/// <summary>
		/// Specifies Sunday.
		/// </summary>
		Sunday = 1, 

		/// <summary>
		/// Specifies Monday
		/// </summary>
		Monday = 2,

		/// <summary>
		/// Specifies Tuesday
		/// </summary>
		Tuesday = 3,

		/// <summary>
		/// Specifies Wednesday
		/// </summary>
		Wednesday = 4,

		/// <summary>
		/// Specifies Thursday
		/// </summary>
		Thursday = 5,

		/// <summary>
		/// Specifies Friday
		/// </summary>
		Friday = 6,

		/// <summary>
		/// Specifies Saturday
		/// </summary>
		Saturday = 7
	}
}
