using System;

namespace BrariVan.Core.BOM.Administration
{
	/// <summary>
	/// An enumerated list of License Types.
	/// </summary>
	[Serializable]
	public enum LicenseTypeValue
	{
		/// <summary>
		/// Named users, based on the number of users allowed to be assigned named licenses.
		/// </summary>
		Named = 0,
		/// <summary>
		/// User with a license. Based on the number of concurrent users.
		/// </summary>
		Concurrent = 1,
		/// <summary>
		/// Unlicensed user.
		/// </summary>
		None = 2,
		/// <summary>
		/// End Users are allowed to Login, submit Work Orders, view reports, but are not allowed to
		/// review, modify or close Work Orders on there behalf.
		/// </summary>
		EndUser = 3,
		/// <summary>
		/// The ConcurrentLoggedIn License Type is only checked when logging ONTO the system. Active concurrent user is not affected 
		/// by this License Type. If no license is available, an exception is thrown. Once logged in with this license user will be able to use 
		/// the system without the use of license.
		/// </summary>
		ConcurrentLoggedIn = 4
	}
}
