/*
 * Exposes software license attachments as a public BindingCollection. Each constructor that takes
 * a list wraps an internal AssetSoftwareLicenseAttachmentCollection made from that list,
 * optionally with a maximum capacity or with a source object and target field name. The
 * parameterless constructors pass nothing on.
 */
using System.Collections;
using BrariVan.Core.BOM.Inventory;

namespace BrariVan.Core.BOM.Common
{
	[System.Serializable]
	public class SoftwareLicenseAttachmentCollection : BindingCollection<SoftwareLicenseAttachment>
	{
		public SoftwareLicenseAttachmentCollection()
		{
		}

		public SoftwareLicenseAttachmentCollection(IList l) : base(new AssetSoftwareLicenseAttachmentCollection(l))
		{
		}

		public SoftwareLicenseAttachmentCollection(IList l, int maxCapacity) : base(new AssetSoftwareLicenseAttachmentCollection(l, maxCapacity))
		{
		}

		public SoftwareLicenseAttachmentCollection(IList l, object source, string targetFieldName) : base(new AssetSoftwareLicenseAttachmentCollection(l, source, targetFieldName))
		{
		}
	}

	[System.Serializable]
	internal class AssetSoftwareLicenseAttachmentCollection : BOMCollection<SoftwareLicenseAttachment>
	{
		internal AssetSoftwareLicenseAttachmentCollection()
		{
		}

		internal AssetSoftwareLicenseAttachmentCollection(IList l) : base(l)
		{
		}

		internal AssetSoftwareLicenseAttachmentCollection(IList l, int maxCapacity) : base(l, maxCapacity)
		{
		}

		internal AssetSoftwareLicenseAttachmentCollection(IList l, object source, string targetFieldName) : base(l, source, targetFieldName)
		{
		}
	}
}
