/*
 * Exposes asset attachments as a public BindingCollection. Each constructor that takes a list
 * wraps an internal BOMCollection built from that list, optionally with a maximum capacity or with
 * a source object and target field name. The parameterless constructors pass nothing on.
 */
using System.Collections;

namespace BrariVan.Core.BOM.Common
{
	[System.Serializable]
	public class AssetAttachmentCollection : BindingCollection<AssetAttachment>
	{
		public AssetAttachmentCollection()
		{
		}

		public AssetAttachmentCollection(IList l) : base(new AssetAssetAttachmentCollection(l))
		{
		}

		public AssetAttachmentCollection(IList l, int maxCapacity) : base(new AssetAssetAttachmentCollection(l, maxCapacity))
		{
		}

		public AssetAttachmentCollection(IList l, object source, string targetFieldName) : base(new AssetAssetAttachmentCollection(l, source, targetFieldName))
		{
		}
	}

	[System.Serializable]
	internal class AssetAssetAttachmentCollection : BOMCollection<AssetAttachment>
	{
		internal AssetAssetAttachmentCollection()
		{
		}

		internal AssetAssetAttachmentCollection(IList l) : base(l)
		{
		}

		internal AssetAssetAttachmentCollection(IList l, int maxCapacity) : base(l, maxCapacity)
		{
		}

		internal AssetAssetAttachmentCollection(IList l, object source, string targetFieldName) : base(l, source, targetFieldName)
		{
		}
	}
}
