/*
 * Checks purchase-order totals, status flags and the billing, shipping and vendor details an order
 * keeps, and how AssetTagLink stores its asset id, action and dates. MakeOrder builds orders from
 * quantity and price pairs. Tests call CalculateTotal, whose flag decides whether tax also covers
 * shipping, and then read SubTotal, SalesTax and Total.
 */
using System;
using System.Collections.Generic;
using BrariVan.Core.BOM.Administration;
using BrariVan.Core.BOM.Barcode;
using BrariVan.Core.BOM.Purchasing;
using BrariVan.Framework.ErrorHandling;
using Xunit;

namespace BrariVan.Core.BOM.Tests
{
	public class PurchasingTests
	{
		/// <summary>
		/// Reads the arguments two at a time, quantity then price, so MakeOrder(3, 0.1, 1, 0.005)
		/// gives two lines; the quantity is truncated to an int.
		/// </summary>
		static PurchaseOrder MakeOrder(params double[] quantityPrice)
		{
			PurchaseOrder order = new PurchaseOrder();
			for (int i = 0; i < quantityPrice.Length; i += 2)
				order.LineItems.Add(new LineItem { Quantity = (int)quantityPrice[i], Price = quantityPrice[i + 1] });
			return order;
		}

		[Fact]
		public void P1_CalculateTotal_FromLineItemsTaxShippingAndAdjustment()
		{
			PurchaseOrder order = new PurchaseOrder();
			order.LineItems.Add(new LineItem { Quantity = 2, Price = 25.00 });
			order.LineItems.Add(new LineItem { Quantity = 1, Price = 50.00 });
			order.BillingInformation.ShippingCost = 10.00;
			order.BillingInformation.TaxRate = 8;
			order.BillingInformation.PriceAdjustment = -5.00;

			// The subtotal is 2 x 25 + 50 = 100. With tax on shipping, 8% of 100 + 10 is 8.80, and
			// the total is 100 + 8.80 + 10 - 5 = 113.80.
			order.CalculateTotal(true);
			Assert.Equal(100.00, order.BillingInformation.SubTotal);
			Assert.Equal(8.80, order.BillingInformation.SalesTax);
			Assert.Equal(113.80, order.BillingInformation.Total);

			// Without tax on shipping, 8% of 100 is 8.00 and the total drops to 113.00.
			order.CalculateTotal(false);
			Assert.Equal(8.00, order.BillingInformation.SalesTax);
			Assert.Equal(113.00, order.BillingInformation.Total);
		}

		[Theory]
		[InlineData(true, 0.38, 5.69)]
		[InlineData(false, 0.02, 5.33)]
		public void CalculateTotal_RoundsSumOfUnroundedLineTotalsAndShipping(bool taxOnShipping, double tax, double total)
		{
			// The line totals are 0.3 and 0.005, which sum to 0.305 and show as a subtotal of
			// 0.31.
			PurchaseOrder order = MakeOrder(3, 0.1, 1, 0.005);
			order.BillingInformation.TaxRate = 7.25;
			order.BillingInformation.ShippingCost = 4.999;

			// With tax on shipping, 7.25% of 0.305 + 4.999 = 5.304 is about 0.3845, shown as 0.38,
			// and 0.305 + 4.999 + 0.3845 rounds to 5.69. Without it, 7.25% of 0.305 is about
			// 0.0221, shown as 0.02, and the total rounds to 5.33.
			order.CalculateTotal(taxOnShipping);

			Assert.Equal(0.31, order.BillingInformation.SubTotal);
			Assert.Equal(tax, order.BillingInformation.SalesTax);
			Assert.Equal(total, order.BillingInformation.Total);
		}

		[Fact]
		public void CalculateTotal_NullRateShippingAndAdjustmentCountAsZero()
		{
			// 4 x 12.5 gives 50; a null rate, shipping and adjustment add nothing, so the total
			// equals the subtotal.
			PurchaseOrder order = MakeOrder(4, 12.5);
			order.BillingInformation.TaxRate = null;
			order.BillingInformation.ShippingCost = null;
			order.BillingInformation.PriceAdjustment = null;

			order.CalculateTotal(true);

			Assert.Equal(50.0, order.BillingInformation.SubTotal);
			Assert.Equal(0.0, order.BillingInformation.SalesTax);
			Assert.Equal(50.0, order.BillingInformation.Total);
		}

		[Fact]
		public void CalculateTotal_NoLineItemsZeroesAllFiguresIgnoringShipping()
		{
			PurchaseOrder order = MakeOrder(1, 20);
			order.BillingInformation.ShippingCost = 10;
			order.BillingInformation.TaxRate = 5;
			// With one line, 20 + 5% of (20 + 10) + 10 = 31.5.
			order.CalculateTotal(true);
			Assert.Equal(31.5, order.BillingInformation.Total);

			order.LineItems.Clear();
			// With no line items every figure is zero, even though shipping is still set.
			order.CalculateTotal(true);

			Assert.Equal(0.0, order.BillingInformation.SubTotal);
			Assert.Equal(0.0, order.BillingInformation.SalesTax);
			Assert.Equal(0.0, order.BillingInformation.Total);
		}

		[Fact]
		public void TaxRateZeroOverUnsetRateStaysUnset()
		{
			PurchaseOrder order = new PurchaseOrder();
			List<string> raised = new List<string>();
			order.BillingInformation.PropertyChanged += (s, e) => raised.Add(e.PropertyName);

			order.BillingInformation.TaxRate = null;
			// Setting 0 while the rate is null leaves it null, and the three assignments raise
			// only two TaxRate events.
			order.BillingInformation.TaxRate = 0;
			Assert.Null(order.BillingInformation.TaxRate);

			order.BillingInformation.TaxRate = 6.5;
			Assert.Equal(6.5, order.BillingInformation.TaxRate);
			Assert.Equal(new[] { "TaxRate", "TaxRate" }, raised);
		}

		/// <summary>
		/// An order is open until it has a ReceivedDate. It is overdue only while open with a
		/// RequiredByDate already past, so with no date it is never overdue.
		/// </summary>
		[Theory]
		[InlineData(-2.0, false, true, true)]
		[InlineData(2.0, false, true, false)]
		[InlineData(null, false, true, false)]
		[InlineData(-2.0, true, false, false)]
		public void IsOpenAndIsOverdue(double? dueInHours, bool received, bool open, bool overdue)
		{
			PurchaseOrder order = new PurchaseOrder();
			order.RequiredByDate = dueInHours.HasValue ? DateTime.Now.AddHours(dueInHours.Value) : (DateTime?)null;
			if (received)
				order.ReceivedDate = DateTime.Now;

			Assert.Equal(open, order.IsOpen);
			Assert.Equal(overdue, order.IsOverdue);
		}

		/// <summary>
		/// A line is fully received once ItemsReceivedCount reaches Quantity, over-receipt
		/// included, and 0 of 0 counts as received.
		/// </summary>
		[Theory]
		[InlineData(3, 2, false)]
		[InlineData(3, 3, true)]
		[InlineData(3, 4, true)]
		[InlineData(0, 0, true)]
		public void LineItemIsFullyReceived(int quantity, int received, bool expected)
		{
			LineItem item = new LineItem { Quantity = quantity, ItemsReceivedCount = received };
			Assert.Equal(expected, item.IsFullyReceived);
		}

		[Fact]
		public void NewNumberIsCopiedToEveryLineItem()
		{
			PurchaseOrder order = MakeOrder(1, 1, 2, 2);
			// Each new order number is written to every line item's PurchaseOrderNumber, and each
			// item's Parent is the order.
			order.Number = "PO-100";
			order.Number = "PO-101";

			foreach (LineItem item in order.LineItems)
			{
				Assert.Equal("PO-101", item.PurchaseOrderNumber);
				Assert.Same(order, item.Parent);
			}
		}

		[Fact]
		public void P2_BillingShippingAndVendorInfoAreKeptInTheOrdersFields()
		{
			PurchaseOrder order = new PurchaseOrder();
			order.BillingInformation.PaymentTerms = "Net 30";
			order.BillingInformation.BillTo = "Head office";
			order.ShippingInformation.ShipTo = "Dock 4";
			order.ShippingInformation.Comment = "Fragile";
			order.VendorInformation.Vendor = new VendorInfo("Acme");
			order.VendorInformation.Contact = "Bob";
			order.VendorInformation.Address.Line1 = "1 Road";
			order.VendorInformation.Address.Line2 = "Town";
			order.VendorInformation.Address.Line3 = "Shire";
			order.VendorInformation.Phone.Number = "555-1000";
			order.VendorInformation.Fax.Number = "555-1001";

			// The nested billing, shipping and vendor objects write to fields on the order itself,
			// and the order's clone carries all of them.
			Assert.Equal("Head office", Store.Get(order, "_billingInformationBillTo"));
			Assert.Equal("Dock 4", Store.Get(order, "_shippingInformationShipTo"));
			Assert.Equal("Shire", Store.Get(order, "_vendorInformationAddress3"));
			PurchaseOrder copy = (PurchaseOrder)order.Clone(false, true);
			Assert.Equal("Net 30", copy.BillingInformation.PaymentTerms);
			Assert.Equal("Fragile", copy.ShippingInformation.Comment);
			Assert.Equal("Acme", copy.VendorInformation.Vendor.Name);
			Assert.Equal("Bob", copy.VendorInformation.Contact);
			Assert.Equal("Town", copy.VendorInformation.Address.Line2);
			Assert.Equal("555-1000", copy.VendorInformation.Phone.Number);
			Assert.Equal("555-1001", copy.VendorInformation.Fax.Number);
		}

		[Fact]
		public void EmptyBillToAndShipToAreStoredAsNullButCommentIsKept()
		{
			PurchaseOrder order = new PurchaseOrder();
			order.BillingInformation.BillTo = "HQ";
			order.ShippingInformation.ShipTo = "Dock";

			// Empty BillTo and ShipTo become null, while an empty Comment stays an empty string.
			order.BillingInformation.BillTo = "";
			order.ShippingInformation.ShipTo = "";
			order.ShippingInformation.Comment = "";

			Assert.Null(order.BillingInformation.BillTo);
			Assert.Null(order.ShippingInformation.ShipTo);
			Assert.Equal("", order.ShippingInformation.Comment);
		}

		[Fact]
		public void VendorIsKeptByNameAndClearedByNull()
		{
			PurchaseOrder order = new PurchaseOrder();
			List<string> raised = new List<string>();
			order.VendorInformation.PropertyChanged += (s, e) => raised.Add(e.PropertyName);

			// A second VendorInfo with the same name, or a second null, raises nothing, so four
			// assignments raise two events.
			order.VendorInformation.Vendor = new VendorInfo("Acme");
			order.VendorInformation.Vendor = new VendorInfo("Acme");
			Assert.Equal("Acme", order.VendorInformation.Vendor.Name);

			order.VendorInformation.Vendor = null;
			order.VendorInformation.Vendor = null;
			Assert.Null(order.VendorInformation.Vendor);
			Assert.Equal(new[] { "Vendor", "Vendor" }, raised);
		}

		[Fact]
		public void UserDefinedFieldListsAreFull()
		{
			PurchaseOrder order = new PurchaseOrder();
			// Each field type's list comes already filled: there are four string fields, and the
			// date list refuses another Add. An integer field rejects text that is not a number
			// with ArgumentException.
			Assert.Equal(4, order.UserDefinedFields[UserDefinedFieldType.String].Count);
			Assert.Throws<CollectionCapacityExceededException>(() => order.UserDefinedFields[UserDefinedFieldType.Date].Add(new UdfMappedFieldHelper(order, "_userDefinedDate1", true)));
			Assert.Throws<ArgumentException>(() => order.UserDefinedFields[UserDefinedFieldType.Integer][0].Value = "seven");
		}

		[Fact]
		public void B1_AssetId_ZeroAndNullBothMeanNoAsset()
		{
			AssetTagLink link = new AssetTagLink();
			List<string> raised = new List<string>();
			link.PropertyChanged += (s, e) => raised.Add(e.PropertyName);

			// 0 is stored as null, so setting 0 on an unset link raises nothing; setting 42 and
			// then 0 raises two events.
			link.AssetId = 0;
			Assert.Null(link.AssetId);
			Assert.Empty(raised);

			link.AssetId = 42;
			Assert.Equal(42, link.AssetId);
			link.AssetId = 0;
			Assert.Null(link.AssetId);
			Assert.Equal(new[] { "AssetId", "AssetId" }, raised);
		}

		[Fact]
		public void StoredZeroAssetIdReadsAsNull()
		{
			AssetTagLink link = new AssetTagLink();
			// A 0 already in the field also reads back as null.
			Store.Set(link, "_assetId", (int?)0);
			Assert.Null(link.AssetId);
		}

		[Fact]
		public void ActionAndDatesAreKept()
		{
			AssetTagLink link = new AssetTagLink();
			List<string> raised = new List<string>();
			link.PropertyChanged += (s, e) => raised.Add(e.PropertyName);
			DateTime modified = new DateTime(2024, 1, 2, 3, 4, 5, DateTimeKind.Local);
			DateTime created = new DateTime(2023, 12, 31, 23, 0, 0);

			link.AssetTagLinkAction = AssetTagLinkActionType.MatchToInventory;
			// Repeating the same action raises no second event.
			link.AssetTagLinkAction = AssetTagLinkActionType.MatchToInventory;
			link.LastModifiedDate = modified;
			link.CreatedDate = created;

			Assert.Equal(AssetTagLinkActionType.MatchToInventory, link.AssetTagLinkAction);
			Assert.Equal(modified, link.LastModifiedDate);
			// LastModifiedDate is stored in the field as universal time and reads back equal to
			// the value set.
			Assert.Equal(modified.ToUniversalTime(), (DateTime)Store.Get(link, "_lastModifiedDate"));
			Assert.Equal(created, link.CreatedDate);
			Assert.Equal(new[] { "AssetTagLinkAction", "LastModifiedDate", "CreatedDate" }, raised);
		}
	}
}
