using System;

namespace BrariVan.Utility.Common
{
	/// <summary>
	/// The greatest length that a string property is stored with.
	/// </summary>
	[AttributeUsage(AttributeTargets.Property)]
	public sealed class StringLengthAttribute : Attribute
	{
		public StringLengthAttribute(int length)
		{
		}
	}
}
