namespace BrariVan.Core.BOM.ChangeManagement
{
	/// <summary>
	/// Specifies whether approval decisions are made sequentially or simultaneously.
	/// </summary>
	public enum ApprovalWorkflowType
	{
		/// <summary>
		/// Indicates that decisions are made one at a time.
		/// </summary>
		Sequential = 0,

		/// <summary>
		/// Indicates that decisions are made at the same time.
		/// </summary>
		Simultaneous = 1
	}
}
