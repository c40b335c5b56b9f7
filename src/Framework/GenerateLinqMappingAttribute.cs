using System;

namespace BrariVan.Utility.Common
{
	/// <summary>
	/// Marks a class or property for which a LINQ mapping is generated.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class | AttributeTargets.Property)]
	public sealed class GenerateLinqMappingAttribute : Attribute
	{
	}
}
