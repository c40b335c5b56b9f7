namespace BrariVan.Rules.Attributes
{
	/// <summary>
	/// The formats of rule error keys.
	/// </summary>
	public static class ErrorHelper
	{
		/// <summary>
		/// The key of a not-null or not-empty rule's error: {0} the class, {1} the property.
		/// </summary>
		public const string RULE_KEY_NOT_NULL_NOTEMPTY_FORMAT = "{0}.{1}.NotNullOrEmpty";
	}
}
