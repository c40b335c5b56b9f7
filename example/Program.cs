using System;
using BrariVan.Core.BOM.Administration;
using BrariVan.Core.BOM.ChangeManagement;
using BrariVan.Core.BOM.HelpDesk;
using BrariVan.Core.BOM.Purchasing;
using BrariVan.Utility.Common;

namespace BrariVan.Example
{
	/// <summary>
	/// Runs two jobs of the library: a request for change approved by two reviewers, and the
	/// total of a purchase order.
	/// </summary>
	public static class Program
	{
		public static void Main()
		{
			ChangeManagementPolicy policy = ChangeManagementPolicy.Build();
			policy.Name = "Server changes";
			policy.ApprovalWorkflow = ApprovalWorkflowType.Sequential;
			policy.RequiredNumberOfApprovals = 2;
			User alice = MakeUser(1, "Alice Ames");
			User bob = MakeUser(2, "Bob Bell");
			policy.Reviewers.Add(new ChangeReviewer(alice.FullName, 1) { User = alice });
			policy.Reviewers.Add(new ChangeReviewer(bob.FullName, 2) { User = bob });

			RequestForChange request = RequestForChange.BuildRequestForChange(
				policy, new Incident(), DateTime.Now, DateTimeType.Local, null, DateTimeType.Local);
			Console.WriteLine("Request for change built: " + request.Status);
			request.Decisions[0].Approve(alice.Id, DateTime.Now, DateTimeType.Local, alice.FullName, "Looks fine.");
			Console.WriteLine("Approved by " + alice.FullName + ": " + request.Status);
			request.Decisions[1].Approve(bob.Id, DateTime.Now, DateTimeType.Local, bob.FullName, null);
			Console.WriteLine("Approved by " + bob.FullName + ": " + request.Status);

			PurchaseOrder order = new PurchaseOrder();
			order.LineItems.Add(new LineItem { Quantity = 2, Price = 25.00 });
			order.LineItems.Add(new LineItem { Quantity = 1, Price = 50.00 });
			order.BillingInformation.ShippingCost = 10.00;
			order.BillingInformation.TaxRate = 8;
			order.CalculateTotal(true);
			Console.WriteLine("Purchase order total: " + order.BillingInformation.Total);
		}

		private static User MakeUser(int id, string fullName)
		{
			return new User { Id = id, FullName = fullName };
		}
	}
}
