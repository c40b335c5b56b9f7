namespace BrariVan.Core.BOM
{
	/// <summary>
	/// Provides identification for the different mechanisms by which a person may be contacted.
	/// </summary>
	public enum ContactMethodType
	{
		/// <summary>
		/// Signifies an unspecified or invalid contact mechanism.
		/// </summary>
		None = 0,

		/// <summary>
		/// Identifies a person's telephone location.
		/// </summary>
		Phone = 1,

		/// <summary>
		/// Identifies a person's facsimile location.
		/// </summary>
		Fax = 2,

		/// <summary>
		/// Identifies a person's computer by hardware name.
		/// </summary>
		Modem = 3,

		/// <summary>
		/// Identifies a person's digital pager number.
		/// </summary>
		Pager = 4,

		/// <summary>
		/// Identifies a person's legacy email address.
		/// </summary>
		EmailAddress = 5,

		/// <summary>
		/// Identifies a person's physical location.
		/// </summary>
		Address = 6,

		/// <summary>
		/// Identifies a person's handheld wireless device.
		/// </summary>
		TextMessage = 7,
	}
}
