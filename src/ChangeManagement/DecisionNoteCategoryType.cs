using BrariVan.Utility.Common;

namespace BrariVan.Core.BOM.ChangeManagement
{
	/// <summary>
	/// Represents different kinds of decison note categories in the system.
	/// </summary>
	[GenerateDAO(true)]
	public enum DecisionNoteCategoryType
	{
		/// <summary>
		/// The decision is an approval
		/// </summary>
		[EnumeratedBOM(1)]Approval=1,
		/// <summary>
		/// The decision is a rejection
		/// </summary>
		[EnumeratedBOM(2)]Rejection=2,
		/// <summary>
		/// The decision is an informational request
		/// </summary>
		[EnumeratedBOM(3)]InformationRequest=3,
		/// <summary>
		/// The decision is an informational response
		/// </summary>
		[EnumeratedBOM(4)]InformationResponse=4,
		/// <summary>
		/// The decision is an decision reviewer reassignment
		/// </summary>
		[EnumeratedBOM(5)]DecisionReviewerReassignment=5,
		/// <summary>
		/// The decision is an Validation
		/// </summary>
		[EnumeratedBOM(6)]Validation=6,
		/// <summary>
		/// The decision is an Implemented
		/// </summary>
		[EnumeratedBOM(7)]Implemented=7,
        /// <summary>
        /// The decision is a Close RFC
        /// </summary>
        [EnumeratedBOM(8)]CloseRFC=8
    }
}
