using System;

namespace BrariVan.Core.BOM.Common
{
	/// <summary>
	/// An enumeration of possible Type Code Categories.
	/// </summary>
	[Serializable]
	public enum TypeCodeCategory
	{
		/// <summary>
		/// Indicates that the Category is related to software.
		/// </summary>
		SoftwareType,

		/// <summary>
		/// Indicates that the Category is related to software status.
		/// </summary>
		SoftwareStatusType,

		/// <summary>
		/// Indicates that the Category is related to hardware.
		/// </summary>
		HardwareType,

		/// <summary>
		/// Indicates that the Category is related to auditing.
		/// </summary>
		AuditType,

		/// <summary>
		/// Indicates an undefined category.
		/// </summary>
		Undefined
	}
}
