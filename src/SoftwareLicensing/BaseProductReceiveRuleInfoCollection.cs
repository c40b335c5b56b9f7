/*
 * An internal typed BOMCollection of ProductReceiveRuleInfo items whose constructors only pass the
 * list, capacity, or owner object and target field name on to the base class.
 */
using System;
using System.Collections;

namespace BrariVan.Core.BOM.SoftwareLicensing
{
	[Serializable]
	internal class BaseProductReceiveRuleInfoCollection : BOMCollection<ProductReceiveRuleInfo>
	{
		internal BaseProductReceiveRuleInfoCollection()
		{
		}
		
		internal BaseProductReceiveRuleInfoCollection(IList l)
			: base(l)
		{
		}
		
		internal BaseProductReceiveRuleInfoCollection(IList l, int maxCapacity)
			: base(l, maxCapacity)
		{
		}
		
		internal BaseProductReceiveRuleInfoCollection(IList l, object source, string targetFieldName)
			: base(l, source, targetFieldName)
		{
		}
	}
}
