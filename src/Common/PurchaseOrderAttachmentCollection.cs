/*
 * Exposes purchase order attachments as a public BindingCollection. Each constructor that takes a
 * list wraps an internal BasePurchaseOrderAttachmentCollection made from that list, optionally
 * with a maximum capacity or with a source object and target field name. The parameterless
 * constructors pass nothing on.
 */
using System.Collections;
using BrariVan.Core.BOM.Administration;

namespace BrariVan.Core.BOM.Common
{
	[System.Serializable]
	public class PurchaseOrderAttachmentCollection : BindingCollection<PurchaseOrderAttachment>
	{
		public PurchaseOrderAttachmentCollection()
		{
		}

		public PurchaseOrderAttachmentCollection(IList l) : base(new BasePurchaseOrderAttachmentCollection(l))
		{
		}

		public PurchaseOrderAttachmentCollection(IList l, int maxCapacity) : base(new BasePurchaseOrderAttachmentCollection(l, maxCapacity))
		{
		}

		public PurchaseOrderAttachmentCollection(IList l, object source, string targetFieldName) : base(new BasePurchaseOrderAttachmentCollection(l, source, targetFieldName))
		{
		}
	}

	[System.Serializable]
	internal class BasePurchaseOrderAttachmentCollection : BOMCollection<PurchaseOrderAttachment>
	{
		internal BasePurchaseOrderAttachmentCollection()
		{
		}

		internal BasePurchaseOrderAttachmentCollection(IList l) : base(l)
		{
		}

		internal BasePurchaseOrderAttachmentCollection(IList l, int maxCapacity) : base(l, maxCapacity)
		{
		}

		internal BasePurchaseOrderAttachmentCollection(IList l, object source, string targetFieldName) : base(l, source, targetFieldName)
		{
		}
	}
}
