using BrariVan.Core.BOM.Purchasing;
using Xunit;

namespace BrariVan.Core.BOM.Tests
{
	public class PurchasingTests
	{
		[Fact]
		public void P1_CalculateTotal_FromLineItemsTaxShippingAndAdjustment()
		{
			PurchaseOrder order = new PurchaseOrder();
			order.LineItems.Add(new LineItem { Quantity = 2, Price = 25.00 });
			order.LineItems.Add(new LineItem { Quantity = 1, Price = 50.00 });
			order.BillingInformation.ShippingCost = 10.00;
			order.BillingInformation.TaxRate = 8;
			order.BillingInformation.PriceAdjustment = -5.00;

			order.CalculateTotal(true);
			Assert.Equal(100.00, order.BillingInformation.SubTotal);
			Assert.Equal(8.80, order.BillingInformation.SalesTax);
			Assert.Equal(113.80, order.BillingInformation.Total);

			order.CalculateTotal(false);
			Assert.Equal(8.00, order.BillingInformation.SalesTax);
			Assert.Equal(113.00, order.BillingInformation.Total);
		}
	}
}
