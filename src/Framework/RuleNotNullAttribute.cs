using System;

namespace BrariVan.Rules.Attributes
{
	/// <summary>
	/// The rule that a property must have a value; ErrorKeyFormat makes the key of its error.
	/// </summary>
	[AttributeUsage(AttributeTargets.Property)]
	public class RuleNotNullAttribute : Attribute
	{
		public string ErrorKeyFormat { get; set; }
	}
}
