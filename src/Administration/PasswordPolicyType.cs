using System ;

namespace BrariVan.Core.BOM.Administration
{
	/// <summary>
	/// Specifies password policy options which can be used individually or combined with a bitwise operator.
	/// </summary>
	[ Serializable ]
	[ Flags ]
	public enum PasswordPolicyType
	{
		/// <summary>
		/// Specifies no password policy.
		/// </summary>
		None = 0,

		/// <summary>
		/// Specifies that the password cannot be changed by the user.
		/// </summary>
		CannotChange = 1,

		/// <summary>
		/// Specifies that the user must change the password at next login.
		/// </summary>
		MustChangeAtNextLogin = 2,

		/// <summary>
		/// Specifies that the user cannot change their password and must change at next login.
		/// </summary>
		Both = CannotChange + MustChangeAtNextLogin,
	}
}
