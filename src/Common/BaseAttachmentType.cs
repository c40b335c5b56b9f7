namespace BrariVan.Core.BOM.Common
{
	/// <summary>
	/// Identifies the common types of attachments available for BaseDocument instances.
	/// </summary>
	public enum BaseAttachmentType
	{
		/// <summary>
		/// Identifies a BaseDocument as belonging to an SLA.
		/// </summary>
		ServiceLevelAgreement,

		/// <summary>
		/// Identifies a BaseDocument as belonging to a Software License.
		/// </summary>
		SoftwareLicense,

		/// <summary>
		/// Identifies a BaseDocument as belonging to a Solution.
		/// </summary>
		Solution,

		/// <summary>
		/// Identifies a base document as belonging to a work order.
		/// </summary>
		WorkOrder,

		/// <summary>
		/// Identifies a base document as belonging to an asset.
		/// </summary>
		Asset,

		/// <summary>
		/// Identifies a BaseDocument as belonging to a PurchaseOrder.
		/// </summary>
		PurchaseOrder = 6
	}
}
