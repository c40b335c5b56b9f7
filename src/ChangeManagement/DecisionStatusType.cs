using BrariVan.Utility.Common;

namespace BrariVan.Core.BOM.ChangeManagement
{
	/// <summary>
	/// Represents different kinds of decision statuses in the system.
	/// </summary>
	[GenerateDAO(true)]
	public enum DecisionStatusType
	{
		/// <summary>
		/// The decision isn't approved, but a decision review submitted additional information.
		/// </summary>
		[EnumeratedBOM(1)]PendingInformation=1,
		/// <summary>
		/// The decision isn't approved and it didn't receive additional informations.
		/// </summary>
		[EnumeratedBOM(2)]PendingApproval=2,
		/// <summary>
		/// The decision has been approved.
		/// </summary>
		[EnumeratedBOM(3)]Approved=3, 
		/// <summary>
		/// The decision has been rejected.
		/// </summary>
		[EnumeratedBOM(4)]Rejected=4,
    }
}
