using System ;

namespace BrariVan.Core.BOM.Administration
{
	/// <summary>
	/// Specifies the type of methodology used for user authorization.
	/// </summary>
	[Serializable]
	public enum AuthorizationType
	{
		/// <summary>
		/// Uses the application configured authorization type.
		/// </summary>
		Internal = 0,

		/// <summary>
		/// Uses Windows integrated security.
		/// </summary>
		Windows = 1,
	}
}
