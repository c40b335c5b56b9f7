using System;
using System.Linq;

namespace BrariVan.Core.BOM.Barcode
{
	///<summary>
	/// Defines a list of actions that can be performed on AssetTag Link Object
	///</summary>
	public enum AssetTagLinkActionType
	{
		/// <summary>
		/// Allow the item to remain in the staging area.
		/// </summary>
		LeaveAloneForNow,

		/// <summary>
		/// Directs the system to attempt to match Asset Tag to Asset Inventory Asset.
		/// </summary>
		MatchToInventory,

		/// <summary>
		/// Directs the system to attempt to transfer Asset Tag to Asset Inventory as a new Asset.
		/// </summary>
		TransferToInventory,

		/// <summary>
		/// Directs the system to remove the Asset Tag from further actions in process.
		/// </summary>
		RemoveFromList,

		/// <summary>
		/// Directs the system to remove the AssetTag to Asset Inventory link.
		/// </summary>
		UnlinkFromInventory
	}
}
