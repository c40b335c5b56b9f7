/*
 * Creates an empty attachment of the subclass that matches the given owner type, covering asset,
 * service level agreement, software license, solution, work order and purchase order owners. Any
 * other value falls through the switch and yields null, so callers get no instance for an unlisted
 * type.
 */
using BrariVan.Core.BOM.Administration;

namespace BrariVan.Core.BOM.Common
{
	public static class BaseAttachmentFactory
	{
		public static BaseAttachment GetBaseAttachment(BaseAttachmentType type)
		{
			BaseAttachment baseAttachment = null;

			switch (type)
			{
				case BaseAttachmentType.Asset:
					baseAttachment = new AssetAttachment();
					break;
				case BaseAttachmentType.ServiceLevelAgreement:
					baseAttachment = new ServiceLevelAgreementAttachment();
					break;
				case BaseAttachmentType.SoftwareLicense:
					baseAttachment = new SoftwareLicenseAttachment();
					break;
				case BaseAttachmentType.Solution:
					baseAttachment = new SolutionAttachment();
					break;
				case BaseAttachmentType.WorkOrder:
					baseAttachment = new WorkOrderAttachment();
					break;
				case BaseAttachmentType.PurchaseOrder:
					baseAttachment = new PurchaseOrderAttachment();
					break;
			}

			return baseAttachment;
		}
	}
}
