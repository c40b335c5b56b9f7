namespace BrariVan.Core.BOM.ChangeManagement
{
	/// <summary>
	/// Describes the types of states in a decision
	/// </summary>
	public enum DecisionStatusType
	{
		/// <summary>
		/// The decision has not started approval as it is in a sequential approval
		/// queue and cannot initiate approval until all preceding decisions have been approved.
		/// </summary>
		PendingPredecessorApproval = 0,

		/// <summary>
		/// The decision has been submitted for approval or rejection.
		/// </summary>
		PendingApproval,

		/// <summary>
		/// The decision has been submitted for approval or rejection and that approval
		/// has been suspended due to a Request for Additional Information.
		/// </summary>
		PendingInformation,

		/// <summary>
		/// The decision was submitted and completed as a rejection.
		/// </summary>
		Rejected,

		/// <summary>
		/// The decision was submitted and completed as an approval.
		/// </summary>
		Approved
	}
}
