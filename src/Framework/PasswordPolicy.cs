using BrariVan.Core.BOM.Administration;

namespace BrariVan.Core.BOM
{
	/// <summary>
	/// The stored password policy value of a user, with the values of <see cref="PasswordPolicyType"/>.
	/// </summary>
	public enum PasswordPolicy
	{
		None = PasswordPolicyType.None,
		CannotChangePassword = PasswordPolicyType.CannotChange,
		MustChangePassword = PasswordPolicyType.MustChangeAtNextLogin,
		ChangePasswordRequired = PasswordPolicyType.Both
	}
}
