using System;

namespace BrariVan.Utility.Common
{
	/// <summary>
	/// Sets date fields: a date given in local time or in UTC is brought to UTC, the form in which
	/// dates are stored, and a real change is reported.
	/// </summary>
	public static class DateTimeHelper
	{
		public delegate void NotifyValueChanged(string propertyName);

		public static void Set(ref DateTime target, DateTime value, DateTimeType dateTimeType, bool convertToUtc)
		{
			Set(ref target, value, dateTimeType, convertToUtc, null, null);
		}

		public static void Set(ref DateTime target, DateTime value, DateTimeType dateTimeType, bool convertToUtc, NotifyValueChanged notify, string propertyName)
		{
			DateTime converted = convertToUtc ? ToUtc(value, dateTimeType) : value;
			if (converted == target && converted.Kind == target.Kind)
				return;
			target = converted;
			if (notify != null)
				notify(propertyName);
		}

		public static void NullableSet(ref DateTime? target, DateTime? value, DateTimeType dateTimeType, bool convertToUtc)
		{
			NullableSet(ref target, value, dateTimeType, convertToUtc, null, null);
		}

		public static void NullableSet(ref DateTime? target, DateTime? value, DateTimeType dateTimeType, bool convertToUtc, NotifyValueChanged notify, string propertyName)
		{
			DateTime? converted = value.HasValue && convertToUtc ? ToUtc(value.Value, dateTimeType) : value;
			if (converted == target && (!converted.HasValue || converted.Value.Kind == target.Value.Kind))
				return;
			target = converted;
			if (notify != null)
				notify(propertyName);
		}

		private static DateTime ToUtc(DateTime value, DateTimeType dateTimeType)
		{
			return dateTimeType == DateTimeType.Local ? value.ToUniversalTime() : DateTime.SpecifyKind(value, DateTimeKind.Utc);
		}
	}
}
