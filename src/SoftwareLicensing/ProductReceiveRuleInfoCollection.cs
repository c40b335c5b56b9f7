/*
 * A bindable list of ProductReceiveRuleInfo items that can wrap a
 * BaseProductReceiveRuleInfoCollection built over an existing IList.
 */
using System;
using System.Collections;

namespace BrariVan.Core.BOM.SoftwareLicensing
{
	[Serializable]
	public class ProductReceiveRuleInfoCollection : BindingCollection<ProductReceiveRuleInfo>
	{
		public ProductReceiveRuleInfoCollection()
		{
		}
		
		public ProductReceiveRuleInfoCollection(IList l)
			: base(new BaseProductReceiveRuleInfoCollection(l))
		{
		}
		
		public ProductReceiveRuleInfoCollection(IList l, int maxCapacity)
			: base(new BaseProductReceiveRuleInfoCollection(l, maxCapacity))
		{
		}
		
		/// <summary>
		/// Passes the owner object and target field name to the inner collection along with the
		/// list.
		/// </summary>
		public ProductReceiveRuleInfoCollection(IList l, object source, string targetFieldName)
			: base(new BaseProductReceiveRuleInfoCollection(l, source, targetFieldName))
		{
		}
	}
}
