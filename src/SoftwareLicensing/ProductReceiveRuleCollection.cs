/*
 * A bindable list of ProductReceiveRule items with lookups by product Id, able to wrap an existing
 * IList through an inner collection. Single lookups return the first match; batch lookups collect
 * the matches for a set of Ids.
 */
using System;
using System.Collections;

using BrariVan.Framework.ErrorHandling;
using BrariVan.Utility.Common;

namespace BrariVan.Core.BOM.SoftwareLicensing
{
	[Serializable]
	public class ProductReceiveRuleCollection : BindingCollection<ProductReceiveRule>
	{
		/// <summary>
		/// Returns the first rule whose product relationship has this Id; rules with no
		/// relationship are skipped, and null means no match.
		/// </summary>
		public ProductReceiveRule FindBasedOnProductId(int productId)
		{
			foreach (ProductReceiveRule productReceiveRule in this)
			{
				if (productReceiveRule.ProductRelationship != null && productReceiveRule.ProductRelationship.Id == productId)
				{
					return productReceiveRule;
				}
			}
			
			return null;
		}
		
		/// <summary>
		/// Follows the order of productIds and drops Ids with no match; an Id given twice is looked
		/// up and added twice.
		/// </summary>
		public ProductReceiveRuleCollection FindBasedOnProductIds(IdCollection productIds)
		{
			ProductReceiveRuleCollection productReceiveRules = new ProductReceiveRuleCollection();
			ProductReceiveRule productReceiveRule;
			
			foreach (int productId in productIds)
			{
				productReceiveRule = FindBasedOnProductId(productId);
				
				if (productReceiveRule != null)
				{
					productReceiveRules.Add(productReceiveRule);
				}
			}
			
			return productReceiveRules;
		}
		
		public ProductReceiveRuleCollection()
		{
		}
		
		public ProductReceiveRuleCollection(IList l)
			: base(new BaseProductReceiveRuleCollection(l))
		{
		}
		
		public ProductReceiveRuleCollection(IList l, int maxCapacity)
			: base(new BaseProductReceiveRuleCollection(l, maxCapacity))
		{
		}
		
		public ProductReceiveRuleCollection(IList l, object source, string targetFieldName)
			: base(new BaseProductReceiveRuleCollection(l, source, targetFieldName))
		{
		}
	}
}
