using System;

namespace BrariVan.Core.DataAccess
{
	/// <summary>
	/// The library's access to its data store. Dates are stored in UTC: the business objects keep
	/// the stored form and read it back with ToLocalTime().
	/// </summary>
	public class DataAccess : IDisposable
	{
		/// <summary>
		/// The stored (UTC) form of a local date.
		/// </summary>
		public DateTime ToStoredDateTime(DateTime value)
		{
			return ToStoredDateTime(value, true);
		}

		/// <summary>
		/// The stored (UTC) form of a date that is local or, if isLocalTime is false, already UTC.
		/// </summary>
		public DateTime ToStoredDateTime(DateTime value, bool isLocalTime)
		{
			return isLocalTime ? value.ToUniversalTime() : DateTime.SpecifyKind(value, DateTimeKind.Utc);
		}

		public void Dispose()
		{
		}
	}
}
