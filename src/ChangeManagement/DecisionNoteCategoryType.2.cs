namespace BrariVan.Core.BOM.ChangeManagement
{
	/// <summary>
	/// Defines types of categories for decision note entries.
	/// </summary>
	public enum DecisionNoteCategoryType
	{
		/// <summary>
		/// Indicates a Request for Information.
		/// </summary>
		RequestForInformation = 0,

		/// <summary>
		/// Indicates a Response to Request for Information.
		/// </summary>
		ResponseOfInformation,

		/// <summary>
		/// Indicates an Approval decision.
		/// </summary>
		Approval,

		/// <summary>
		/// Indicates a Rejection decision.
		/// </summary>
		Rejection,

		/// <summary>
		/// Indicates a status entry describing the rejection of a reviewer and automatic reassignment 
		/// from an IT Assignment to a Decision.
		/// </summary>
		ReviewerReassignment,
	}
}
