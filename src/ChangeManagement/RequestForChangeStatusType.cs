namespace BrariVan.Core.BOM.ChangeManagement
{
	/// <summary>
	/// Describes the set of possible values for a request for change status.
	/// </summary>
	public enum RequestForChangeStatusType
	{
		/// <summary>
		/// The request for change has been canceled.
		/// </summary>
		Cancelled = 0,

		/// <summary>
		/// The request for change has been submitted to the Change Advisory Board
		/// and its decisions are complete.
		/// </summary>
		PendingApproval,

		/// <summary>
		/// The request for change has been submitted to the Change Advisory Board
		/// and one of its decisions is pending information.
		/// </summary>
		PendingInformation,

		/// <summary>
		/// The request for change has been submitted to the Change Advisory Board
		/// and enough of the decisions have been rejected to indicate a complete rejection.
		/// </summary>
		Rejected,

		/// <summary>
		/// The request for change has been submitted to the Change Advisory Board
		/// and enough of the decisions have completed approval.
		/// </summary>
		Approved
	}
}
