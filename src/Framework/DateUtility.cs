using System;
using System.Globalization;

namespace BrariVan.Utility.Common
{
	/// <summary>
	/// Date conversions used by the business objects.
	/// </summary>
	public static class DateUtility
	{
		/// <summary>
		/// The format in which a time of day is kept as a short time string.
		/// </summary>
		private const string ShortTimeFormat = "HH:mm";

		/// <summary>
		/// The date of a nullable value; no value gives DateTime.MinValue.
		/// </summary>
		public static DateTime ConvertNullableDateTime(this DateTime? value)
		{
			return value.HasValue ? value.Value : DateTime.MinValue;
		}

		/// <summary>
		/// The time of day as a short time string; no value gives null.
		/// </summary>
		public static string ToShortTimeString(DateTime? value)
		{
			return value.HasValue ? value.Value.ToString(ShortTimeFormat, CultureInfo.InvariantCulture) : null;
		}

		/// <summary>
		/// Today's date at the time of a short time string; null or empty gives midnight.
		/// </summary>
		public static DateTime FromShortTimeString(string value)
		{
			if (string.IsNullOrEmpty(value))
				return DateTime.Today;
			return DateTime.Today.Add(DateTime.ParseExact(value, ShortTimeFormat, CultureInfo.InvariantCulture).TimeOfDay);
		}
	}
}
