using System;

namespace BrariVan.Utility.Common
{
	/// <summary>
	/// Marks a property that the data store persists.
	/// </summary>
	[AttributeUsage(AttributeTargets.Property)]
	public sealed class PersistentPropertyAttribute : Attribute
	{
		/// <summary>
		/// Whether the objects the property refers to are loaded with it.
		/// </summary>
		public bool IsLoadingCascaded { get; set; }

		/// <summary>
		/// Whether the property may be left without a value.
		/// </summary>
		public bool IsOptional { get; set; } = true;
	}
}
