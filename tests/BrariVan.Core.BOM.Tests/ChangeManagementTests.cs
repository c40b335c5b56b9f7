using System;
using BrariVan.Core.BOM.Administration;
using BrariVan.Core.BOM.ChangeManagement;
using BrariVan.Core.BOM.HelpDesk;
using BrariVan.Utility.Common;
using Xunit;

namespace BrariVan.Core.BOM.Tests
{
	public class ChangeManagementTests
	{
		internal static ChangeManagementPolicy MakePolicy(ApprovalWorkflowType workflow, int requiredApprovals, params User[] reviewers)
		{
			ChangeManagementPolicy policy = ChangeManagementPolicy.Build();
			policy.ApprovalWorkflow = workflow;
			policy.RequiredNumberOfApprovals = requiredApprovals;
			for (int i = 0; i < reviewers.Length; i++)
				policy.Reviewers.Add(new ChangeReviewer(reviewers[i].FullName, i + 1) { User = reviewers[i] });
			return policy;
		}

		internal static User MakeUser(int id, string fullName)
		{
			return new User { Id = id, FullName = fullName };
		}

		[Fact]
		public void CM1_BuildRequestForChange_SequentialActivatesFirstDecisionOnly()
		{
			User alice = MakeUser(1, "Alice"), bob = MakeUser(2, "Bob");
			ChangeManagementPolicy policy = MakePolicy(ApprovalWorkflowType.Sequential, 2, alice, bob);

			RequestForChange request = RequestForChange.BuildRequestForChange(policy, new Incident(), DateTime.Now, DateTimeType.Local, null, DateTimeType.Local);

			Assert.Equal(RequestForChangeStatusType.PendingApproval, request.Status);
			Assert.Equal(2, request.Decisions.Count);
			Assert.Equal(DecisionStatusType.PendingApproval, request.Decisions[0].Status);
			Assert.Equal(DecisionStatusType.PendingPredecessorApproval, request.Decisions[1].Status);
			Assert.Same(alice, request.Decisions[0].DecisionReviewer);
		}

		[Fact]
		public void CM2_Approve_BothReviewersApproveTheRequest()
		{
			User alice = MakeUser(1, "Alice"), bob = MakeUser(2, "Bob");
			RequestForChange request = RequestForChange.BuildRequestForChange(MakePolicy(ApprovalWorkflowType.Sequential, 2, alice, bob), new Incident(), DateTime.Now, DateTimeType.Local, null, DateTimeType.Local);

			request.Decisions[0].Approve(1, DateTime.Now, DateTimeType.Local, "Alice", "fine");
			Assert.Equal(RequestForChangeStatusType.PendingApproval, request.Status);
			Assert.Equal(DecisionStatusType.PendingApproval, request.Decisions[1].Status);
			Assert.Null(request.FinalDecisionDate);

			request.Decisions[1].Approve(2, DateTime.Now, DateTimeType.Local, "Bob", null);
			Assert.Equal(RequestForChangeStatusType.Approved, request.Status);
			Assert.NotNull(request.FinalDecisionDate);
			Assert.Equal(DecisionNoteCategoryType.Approval, request.Decisions[0].Notes[0].Category);
		}
	}
}
