/*
 * Drives the change-management approval workflow: build a ChangeManagementPolicy with ordered
 * reviewers, turn it into a RequestForChange for a work order, then approve, reject, request
 * information on, reassign or cancel individual Decisions and check the request's status and
 * dates. The helpers build reviewers numbered from 1 whose id and name match what the Approve and
 * Reject helpers pass, and seed decision ids from 101 through Store. Event times are T0 plus
 * minutes, passed as Local, so assertions compare exact local times. The last tests cover the
 * policy's typed settings, stored as strings in its Properties, and its copy and clone.
 */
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
		/// <summary>
		/// Set once when the class is first used, six hours before the current local time, so event
		/// times of T0 plus minutes stay in the past and before the monitor times used later.
		/// </summary>
		static readonly DateTime T0 = DateTime.Now.AddHours(-6);

		/// <summary>
		/// Reviewer i in the argument list gets order i + 1 and is linked to its User, so decisions
		/// later appear in argument order.
		/// </summary>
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

		/// <summary>
		/// Reviewers get ids 1 to n and names Reviewer1 to Reviewern, matching what Approve and
		/// Reject pass for index 0 to n - 1; the request has no due date, and decision ids 101
		/// onward are seeded after building.
		/// </summary>
		static RequestForChange Build(ApprovalWorkflowType workflow, int required, int reviewers)
		{
			User[] users = new User[reviewers];
			for (int i = 0; i < reviewers; i++)
				users[i] = MakeUser(i + 1, "Reviewer" + (i + 1));
			RequestForChange request = RequestForChange.BuildRequestForChange(MakePolicy(workflow, required, users), new Incident(), T0, DateTimeType.Local, null, DateTimeType.Local);
			for (int i = 0; i < reviewers; i++)
				Store.Set(request.Decisions[i], "_id", 101 + i);
			return request;
		}

		/// <summary>
		/// Acts as reviewer index + 1, the user Build assigned to that decision, at T0 plus the
		/// given minutes.
		/// </summary>
		static void Approve(RequestForChange request, int index, int minutes)
		{
			request.Decisions[index].Approve(index + 1, T0.AddMinutes(minutes), DateTimeType.Local, "Reviewer" + (index + 1), null);
		}

		/// <summary>
		/// A reason is always supplied because Reject with a null reason throws
		/// ArgumentNullException.
		/// </summary>
		static void Reject(RequestForChange request, int index, int minutes)
		{
			request.Decisions[index].Reject(index + 1, T0.AddMinutes(minutes), DateTimeType.Local, "Reviewer" + (index + 1), "no");
		}

		/// <summary>
		/// In a Sequential workflow only the first decision becomes PendingApproval, with
		/// ActiveDate equal to the creation time; later ones wait as PendingPredecessorApproval
		/// with no ActiveDate, so ActiveDecisions holds one entry. Name, instructions, required
		/// approvals and the work order id are carried onto the request.
		/// </summary>
		[Fact]
		public void CM1_BuildRequestForChange_SequentialActivatesFirstDecisionOnly()
		{
			User alice = MakeUser(1, "Alice"), bob = MakeUser(2, "Bob");
			ChangeManagementPolicy policy = MakePolicy(ApprovalWorkflowType.Sequential, 2, alice, bob);
			policy.Name = "Servers";
			policy.Instructions = "Check the backup first";
			Incident workOrder = new Incident();
			Store.Set(workOrder, "_id", 42);
			DateTime due = T0.AddDays(2);

			RequestForChange request = RequestForChange.BuildRequestForChange(policy, workOrder, T0, DateTimeType.Local, due, DateTimeType.Local);

			Assert.Equal(RequestForChangeStatusType.PendingApproval, request.Status);
			Assert.Equal(ApprovalWorkflowType.Sequential, request.ApprovalWorkflow);
			Assert.Equal("Servers", request.PolicyName);
			Assert.Equal("Check the backup first", request.Instructions);
			Assert.Equal(2, request.RequiredNumberOfApprovals);
			Assert.Equal(42, request.WorkOrderId);
			Assert.Equal(T0, request.CreatedDate);
			Assert.Equal(due, request.DueDate);
			Assert.Equal(2, request.Decisions.Count);
			Assert.Equal(DecisionStatusType.PendingApproval, request.Decisions[0].Status);
			Assert.Equal(T0, request.Decisions[0].ActiveDate);
			Assert.Equal(DecisionStatusType.PendingPredecessorApproval, request.Decisions[1].Status);
			Assert.Null(request.Decisions[1].ActiveDate);
			Assert.Same(alice, request.Decisions[0].DecisionReviewer);
			Assert.Equal("Bob", request.Decisions[1].DecisionReviewerFullName);
			Assert.Same(request, request.Decisions[1].RequestForChange);
			Assert.Single(request.ActiveDecisions);
		}

		/// <summary>
		/// Simultaneous activates every decision at creation, each with ActiveDate equal to T0.
		/// </summary>
		[Fact]
		public void BuildRequestForChange_SimultaneousActivatesAllDecisions()
		{
			RequestForChange request = Build(ApprovalWorkflowType.Simultaneous, 2, 3);

			Assert.Equal(ApprovalWorkflowType.Simultaneous, request.ApprovalWorkflow);
			Assert.Equal(3, request.ActiveDecisions.Count);
			foreach (Decision decision in request.Decisions)
				Assert.Equal(T0, decision.ActiveDate);
		}

		/// <summary>
		/// The status id is seeded as the integer of WorkOrderSystemStatus.Closed; a request built
		/// for a work order completed with that status is cancelled at its creation time and its
		/// decisions refuse approval, while a null work order throws ArgumentNullException.
		/// </summary>
		[Fact]
		public void BuildRequestForChange_ClosedWorkOrderCancelsAtOnce_NullWorkOrderRefused()
		{
			WorkOrderStatus closed = new WorkOrderStatus();
			Store.Set(closed, "_id", (int)WorkOrderSystemStatus.Closed);
			Incident workOrder = new Incident();
			workOrder.Complete(closed, new Technician { Name = "Tech" });
			ChangeManagementPolicy policy = MakePolicy(ApprovalWorkflowType.Simultaneous, 1, MakeUser(1, "Alice"));

			RequestForChange request = RequestForChange.BuildRequestForChange(policy, workOrder, T0, DateTimeType.Local, null, DateTimeType.Local);

			Assert.True(request.IsCancelled);
			Assert.Equal(T0, request.CancelledDate);
			Assert.Throws<InvalidWorkflowStateTransitionException>(() => request.Decisions[0].Approve(1, T0, DateTimeType.Local, "Alice", null));
			Assert.Throws<ArgumentNullException>(() => RequestForChange.BuildRequestForChange(policy, null, T0, DateTimeType.Local, null, DateTimeType.Local));
		}

		/// <summary>
		/// Approving the first sequential decision activates the next at the approval time; the
		/// request becomes Approved, with FinalDecisionDate and LastModifiedDate set to the second
		/// approval time, only when the second reviewer approves. Each decision records an Approval
		/// note with the given text, null allowed, and the reviewer name as CreatedBy.
		/// </summary>
		[Fact]
		public void CM2_Approve_BothReviewersApproveTheRequest()
		{
			User alice = MakeUser(1, "Alice"), bob = MakeUser(2, "Bob");
			RequestForChange request = RequestForChange.BuildRequestForChange(MakePolicy(ApprovalWorkflowType.Sequential, 2, alice, bob), new Incident(), T0, DateTimeType.Local, null, DateTimeType.Local);

			request.Decisions[0].Approve(1, T0.AddMinutes(5), DateTimeType.Local, "Alice", "fine");
			Assert.Equal(RequestForChangeStatusType.PendingApproval, request.Status);
			Assert.Equal(DecisionStatusType.PendingApproval, request.Decisions[1].Status);
			Assert.Equal(T0.AddMinutes(5), request.Decisions[1].ActiveDate);
			Assert.Null(request.FinalDecisionDate);

			request.Decisions[1].Approve(2, T0.AddMinutes(9), DateTimeType.Local, "Bob", null);
			Assert.Equal(RequestForChangeStatusType.Approved, request.Status);
			Assert.Equal(T0.AddMinutes(9), request.FinalDecisionDate);
			Assert.Equal(T0.AddMinutes(9), request.LastModifiedDate);
			Assert.Equal(T0.AddMinutes(5), request.Decisions[0].DecisionDate);
			DecisionNote note = request.Decisions[0].Notes[0];
			Assert.Equal(DecisionNoteCategoryType.Approval, note.Category);
			Assert.Equal("fine", note.Text);
			Assert.Equal("Alice", note.CreatedBy);
			Assert.Null(request.Decisions[1].Notes[0].Text);
		}

		/// <summary>
		/// With 2 of 3 approvals required, one approval plus one rejection still leaves a way to
		/// reach 2, so the rejection hands activation to the third decision at the rejection time;
		/// the third approval makes 2 and approves the request, with all three decisions counted as
		/// decided.
		/// </summary>
		[Fact]
		public void Sequential_RejectionHandsOnUntilTheCountsDecide()
		{
			RequestForChange request = Build(ApprovalWorkflowType.Sequential, 2, 3);

			Approve(request, 0, 1);
			Reject(request, 1, 2);
			Assert.Equal(RequestForChangeStatusType.PendingApproval, request.Status);
			Assert.Equal(DecisionStatusType.Approved, request.Decisions[0].Status);
			Assert.Equal(DecisionStatusType.Rejected, request.Decisions[1].Status);
			Assert.Equal(DecisionStatusType.PendingApproval, request.Decisions[2].Status);
			Assert.Equal(T0.AddMinutes(2), request.Decisions[2].ActiveDate);

			Approve(request, 2, 3);
			Assert.Equal(RequestForChangeStatusType.Approved, request.Status);
			Assert.Equal(T0.AddMinutes(3), request.FinalDecisionDate);
			Assert.Equal(3, request.DecidedDecisions.Count);
		}

		/// <summary>
		/// With 3 of 3 required, one rejection makes approval impossible, so the request is
		/// rejected at once, the third decision stays PendingPredecessorApproval and reassigning
		/// its reviewer is refused.
		/// </summary>
		[Fact]
		public void Sequential_DecidingRejectionStopsTheHandOn()
		{
			RequestForChange request = Build(ApprovalWorkflowType.Sequential, 3, 3);

			Approve(request, 0, 1);
			Reject(request, 1, 2);

			Assert.Equal(RequestForChangeStatusType.Rejected, request.Status);
			Assert.Equal(T0.AddMinutes(2), request.FinalDecisionDate);
			Assert.Equal(DecisionStatusType.PendingPredecessorApproval, request.Decisions[2].Status);
			Assert.Throws<InvalidWorkflowStateTransitionException>(() => request.Decisions[2].ReassignDecisionReviewer(MakeUser(9, "Zed"), T0, DateTimeType.Local, "Admin", null));
		}

		/// <summary>
		/// With 3 simultaneous reviewers the request is rejected once rejections exceed reviewers
		/// minus required approvals, with required capped at the reviewer count: required 1
		/// tolerates 2 rejections and fails at 3, required 2 fails at 2, and required 3 or 5
		/// (capped to 3) fails at the first. FinalDecisionDate is set only when the request is
		/// rejected.
		/// </summary>
		[Theory]
		[InlineData(1, 2, RequestForChangeStatusType.PendingApproval)]
		[InlineData(1, 3, RequestForChangeStatusType.Rejected)]
		[InlineData(2, 2, RequestForChangeStatusType.Rejected)]
		[InlineData(3, 1, RequestForChangeStatusType.Rejected)]
		[InlineData(5, 1, RequestForChangeStatusType.Rejected)]
		public void Simultaneous_RejectionThresholdFromRequiredApprovals(int required, int rejections, RequestForChangeStatusType expected)
		{
			RequestForChange request = Build(ApprovalWorkflowType.Simultaneous, required, 3);

			for (int i = 0; i < rejections; i++)
				Reject(request, i, i + 1);

			Assert.Equal(expected, request.Status);
			Assert.Equal(expected == RequestForChangeStatusType.Rejected, request.FinalDecisionDate.HasValue);
		}

		/// <summary>
		/// Required approvals above the reviewer count are capped: with 5 required and 3 reviewers,
		/// 2 approvals leave the request pending and 3 approve it. FinalDecisionDate is the
		/// deciding approval's time, T0 plus the approval count in minutes.
		/// </summary>
		[Theory]
		[InlineData(1, 1, RequestForChangeStatusType.Approved)]
		[InlineData(2, 1, RequestForChangeStatusType.PendingApproval)]
		[InlineData(5, 2, RequestForChangeStatusType.PendingApproval)]
		[InlineData(5, 3, RequestForChangeStatusType.Approved)]
		public void Simultaneous_ApprovalCountCappedAtReviewers(int required, int approvals, RequestForChangeStatusType expected)
		{
			RequestForChange request = Build(ApprovalWorkflowType.Simultaneous, required, 3);

			for (int i = 0; i < approvals; i++)
				Approve(request, i, i + 1);

			Assert.Equal(expected, request.Status);
			Assert.Equal(expected == RequestForChangeStatusType.Approved ? T0.AddMinutes(approvals) : (DateTime?)null, request.FinalDecisionDate);
		}

		/// <summary>
		/// After a simultaneous request is rejected, its other decisions stay open and can still be
		/// approved without changing the request status.
		/// </summary>
		[Fact]
		public void Simultaneous_DecisionsStayOpenAfterRejection()
		{
			RequestForChange request = Build(ApprovalWorkflowType.Simultaneous, 3, 3);

			Reject(request, 0, 1);
			Approve(request, 1, 2);

			Assert.Equal(RequestForChangeStatusType.Rejected, request.Status);
			Assert.Equal(DecisionStatusType.Approved, request.Decisions[1].Status);
		}

		/// <summary>
		/// Refused calls throw before changing anything: no notes are written and the first
		/// decision stays PendingApproval. A wrong reviewer id gives ReviewerNotAssignedException,
		/// a decision not yet active or not awaiting a response gives
		/// InvalidWorkflowStateTransitionException, and a null rejection reason or null creator
		/// name gives ArgumentNullException.
		/// </summary>
		[Fact]
		public void Decide_ReviewerAndTransitionChecksRefuseWithoutChange()
		{
			RequestForChange request = Build(ApprovalWorkflowType.Sequential, 2, 2);
			Decision first = request.Decisions[0], second = request.Decisions[1];

			Assert.Throws<ReviewerNotAssignedException>(() => first.Approve(2, T0, DateTimeType.Local, "Reviewer2", null));
			Assert.Throws<ReviewerNotAssignedException>(() => first.RequestInformation(2, T0, DateTimeType.Local, "Reviewer2", "why?"));
			Assert.Throws<InvalidWorkflowStateTransitionException>(() => second.Approve(2, T0, DateTimeType.Local, "Reviewer2", null));
			Assert.Throws<InvalidWorkflowStateTransitionException>(() => first.RespondToInformationRequest(T0, DateTimeType.Local, "Tech", "here"));
			Assert.Throws<ArgumentNullException>(() => first.Reject(1, T0, DateTimeType.Local, "Reviewer1", null));
			Assert.Throws<ArgumentNullException>(() => first.Approve(1, T0, DateTimeType.Local, null, null));
			Assert.Empty(first.Notes);
			Assert.Empty(second.Notes);
			Assert.Equal(DecisionStatusType.PendingApproval, first.Status);

			// Once approved, a decision accepts neither a second approval nor a rejection, and
			// still holds its single note.
			Approve(request, 0, 1);
			Assert.Throws<InvalidWorkflowStateTransitionException>(() => Approve(request, 0, 2));
			Assert.Throws<InvalidWorkflowStateTransitionException>(() => Reject(request, 0, 2));
			Assert.Single(first.Notes);
		}

		/// <summary>
		/// RequestInformation moves both the decision and the request to PendingInformation while
		/// the decision stays active; the response returns both to PendingApproval and updates the
		/// request's LastModifiedDate. Notes are listed newest first, so after approval the order
		/// is Approval, response, request, and LastNote is the entry at index 0.
		/// </summary>
		[Fact]
		public void RequestInformation_AndResponse_NewestNoteFirst()
		{
			RequestForChange request = Build(ApprovalWorkflowType.Simultaneous, 2, 2);
			Decision decision = request.Decisions[1];

			decision.RequestInformation(2, T0.AddMinutes(1), DateTimeType.Local, "Reviewer2", "which server?");
			Assert.Equal(DecisionStatusType.PendingInformation, decision.Status);
			Assert.Equal(RequestForChangeStatusType.PendingInformation, request.Status);
			Assert.Equal(T0.AddMinutes(1), decision.InformationRequestDate);
			Assert.True(decision.IsActive);

			decision.RespondToInformationRequest(T0.AddMinutes(2), DateTimeType.Local, "Tech", "srv01");
			Assert.Equal(DecisionStatusType.PendingApproval, decision.Status);
			Assert.Equal(RequestForChangeStatusType.PendingApproval, request.Status);
			Assert.Equal(T0.AddMinutes(2), decision.InformationResponseDate);
			Assert.Equal(T0.AddMinutes(2), request.LastModifiedDate);

			Approve(request, 1, 3);
			Assert.Equal(new[] { DecisionNoteCategoryType.Approval, DecisionNoteCategoryType.ResponseOfInformation, DecisionNoteCategoryType.RequestForInformation },
				new[] { decision.Notes[0].Category, decision.Notes[1].Category, decision.Notes[2].Category });
			Assert.Same(decision.Notes[0], decision.LastNote);
			Assert.Equal("srv01", decision.Notes[1].Text);
			Assert.Equal(T0.AddMinutes(1), decision.Notes[2].CreatedDate);
		}

		/// <summary>
		/// Reassignment swaps the reviewer, records the assignment time and a ReviewerReassignment
		/// note, and leaves the status as it was; the old reviewer id 1 is then refused while the
		/// new id 7 can decide. A null reviewer, and any reassignment after the decision, are
		/// refused.
		/// </summary>
		[Fact]
		public void ReassignDecisionReviewer_MovesTheRightToDecide()
		{
			RequestForChange request = Build(ApprovalWorkflowType.Sequential, 1, 2);
			Decision decision = request.Decisions[0];
			User carol = MakeUser(7, "Carol");

			decision.ReassignDecisionReviewer(carol, T0.AddMinutes(1), DateTimeType.Local, "Admin", null);

			Assert.Same(carol, decision.DecisionReviewer);
			Assert.Equal("Carol", decision.DecisionReviewerFullName);
			Assert.Equal(T0.AddMinutes(1), decision.DecisionReviewerAssignedDate);
			Assert.Equal(DecisionNoteCategoryType.ReviewerReassignment, decision.LastNote.Category);
			Assert.Equal(DecisionStatusType.PendingApproval, decision.Status);
			Assert.Throws<ReviewerNotAssignedException>(() => Approve(request, 0, 2));
			Assert.Throws<ArgumentNullException>(() => decision.ReassignDecisionReviewer(null, T0, DateTimeType.Local, "Admin", null));

			decision.Approve(7, T0.AddMinutes(2), DateTimeType.Local, "Carol", null);
			Assert.Equal(RequestForChangeStatusType.Approved, request.Status);
			Assert.Throws<InvalidWorkflowStateTransitionException>(() => decision.ReassignDecisionReviewer(carol, T0, DateTimeType.Local, "Admin", null));
		}

		/// <summary>
		/// Cancelling a pending request sets CancelledDate and LastModifiedDate but not
		/// FinalDecisionDate; a second cancel throws and keeps the first cancel time, and decisions
		/// can no longer be approved.
		/// </summary>
		[Fact]
		public void CM3_Cancel_PendingRequestIsCancelledOnce()
		{
			RequestForChange request = Build(ApprovalWorkflowType.Sequential, 1, 2);

			request.Cancel(T0.AddMinutes(3), DateTimeType.Local);

			Assert.True(request.IsCancelled);
			Assert.Equal(RequestForChangeStatusType.Cancelled, request.Status);
			Assert.Equal(T0.AddMinutes(3), request.CancelledDate);
			Assert.Equal(T0.AddMinutes(3), request.LastModifiedDate);
			Assert.Null(request.FinalDecisionDate);
			Assert.Throws<InvalidWorkflowStateTransitionException>(() => request.Cancel(T0.AddMinutes(4), DateTimeType.Local));
			Assert.Throws<InvalidWorkflowStateTransitionException>(() => Approve(request, 0, 4));
			Assert.Equal(T0.AddMinutes(3), request.CancelledDate);
		}

		/// <summary>
		/// With one reviewer and one required approval either decision finalises the request, after
		/// which Cancel throws and leaves the request uncancelled.
		/// </summary>
		[Theory]
		[InlineData(true)]
		[InlineData(false)]
		public void Cancel_RefusedOnceDecided(bool approve)
		{
			RequestForChange request = Build(ApprovalWorkflowType.Simultaneous, 1, 1);
			if (approve) Approve(request, 0, 1); else Reject(request, 0, 1);

			Assert.Throws<InvalidWorkflowStateTransitionException>(() => request.Cancel(T0.AddMinutes(2), DateTimeType.Local));
			Assert.False(request.IsCancelled);
			Assert.Null(request.CancelledDate);
		}

		/// <summary>
		/// Before any monitor date is set a past time counts as new; afterwards only times after
		/// the monitored time and not in the future count, and a null time never does. A UTC
		/// argument is compared on the same basis, so the UTC form of monitored + 60 minutes still
		/// counts.
		/// </summary>
		[Fact]
		public void CM4_SinceLastMonitor_ComparesOnTheSameBasis()
		{
			RequestForChange request = Build(ApprovalWorkflowType.Simultaneous, 1, 2);
			DateTime monitored = DateTime.Now.AddMinutes(-90);
			Assert.True(request.IsSinceLastMonitor(monitored.AddMinutes(-60), DateTimeType.Local));
			request.SetLastMonitoredDate(monitored, DateTimeType.Local);
			Assert.Equal(monitored, request.LastMonitoredDate);

			Assert.False(request.IsSinceLastMonitor(monitored.AddMinutes(-60), DateTimeType.Local));
			Assert.True(request.IsSinceLastMonitor(monitored.AddMinutes(60), DateTimeType.Local));
			Assert.True(request.IsSinceLastMonitor(monitored.AddMinutes(60).ToUniversalTime(), DateTimeType.UtcTime));
			Assert.False(request.IsSinceLastMonitor(DateTime.Now.AddMinutes(30), DateTimeType.Local));
			Assert.False(request.IsSinceLastMonitor(null, DateTimeType.Local));

			// The per-decision flags apply the same test to each decision's own dates: the
			// information request at monitored - 60 does not count and the one at + 60 does, and
			// decision 0's activation at T0 lies before the monitored time.
			request.Decisions[0].RequestInformation(1, monitored.AddMinutes(-60), DateTimeType.Local, "Reviewer1", "?");
			request.Decisions[1].RequestInformation(2, monitored.AddMinutes(60), DateTimeType.Local, "Reviewer2", "?");
			Assert.False(request.Decisions[0].IsInformationRequestSinceLastMonitor);
			Assert.True(request.Decisions[1].IsInformationRequestSinceLastMonitor);
			Assert.False(request.Decisions[0].IsActiveSinceLastMonitor);
			Assert.False(request.Decisions[0].IsReviewerAssignedSinceLastMonitor);

			request.Decisions[1].RespondToInformationRequest(monitored.AddMinutes(70), DateTimeType.Local, "Tech", "!");
			Assert.True(request.Decisions[1].IsInformationResponseSinceLastMonitor);
			Assert.False(request.Decisions[0].IsInformationResponseSinceLastMonitor);

			// A cancel time before the monitored time is not reported as new.
			request.Cancel(monitored.AddMinutes(-30), DateTimeType.Local);
			Assert.False(request.IsCancelledSinceLastMonitor);
		}

		/// <summary>
		/// Each row places the event 60 minutes before or after the monitored time; the final
		/// decision, the cancellation and the passing of the due date count only when after it. The
		/// cancelled request's monitor date is given as UTC, and a cancellation never counts as a
		/// final decision.
		/// </summary>
		[Theory]
		[InlineData(-60, false)]
		[InlineData(60, true)]
		public void SinceLastMonitor_FinalDecisionCancelAndOverdueFlags(int offsetMinutes, bool expected)
		{
			DateTime monitored = DateTime.Now.AddMinutes(-90), at = monitored.AddMinutes(offsetMinutes);
			RequestForChange approved = Build(ApprovalWorkflowType.Simultaneous, 1, 1), cancelled = Build(ApprovalWorkflowType.Simultaneous, 1, 1);
			approved.SetLastMonitoredDate(monitored, DateTimeType.Local);
			cancelled.SetLastMonitoredDate(monitored.ToUniversalTime(), DateTimeType.UtcTime);
			RequestForChange overdue = RequestForChange.BuildRequestForChange(MakePolicy(ApprovalWorkflowType.Sequential, 1, MakeUser(1, "A")), new Incident(), T0, DateTimeType.Local, at, DateTimeType.Local);
			overdue.SetLastMonitoredDate(monitored, DateTimeType.Local);

			approved.Decisions[0].Approve(1, at, DateTimeType.Local, "Reviewer1", null);
			cancelled.Cancel(at, DateTimeType.Local);

			Assert.Equal(expected, approved.IsFinalDecisionSinceLastMonitor);
			Assert.Equal(expected, cancelled.IsCancelledSinceLastMonitor);
			Assert.Equal(expected, overdue.IsOverdueSinceLastMonitor);
			Assert.False(cancelled.IsFinalDecisionSinceLastMonitor);
		}

		/// <summary>
		/// Build fills the context name and turns every notify option on, while the plain
		/// constructor leaves them off. Each typed setter stores a string in Properties: the
		/// workflow as its integer, TimeSpan as TimeSpan.ToString gives it, booleans as True or
		/// False. ShouldOverrideOperatingHours = false reads back as ShouldObeyOperatingHours true,
		/// so both are one setting inverted.
		/// </summary>
		[Fact]
		public void CM5_ChangeManagementPolicy_TypedSettingsKeptInProperties()
		{
			ChangeManagementPolicy policy = ChangeManagementPolicy.Build();
			Assert.Equal(ChangeManagementPolicy.ContextName, policy.Context);
			Assert.True(policy.NotifyReviewersOfActive && policy.NotifyReviewersOfCancelled && policy.NotifyReviewersOfFinalDecision
				&& policy.NotifyReviewersOfInformationResponse && policy.NotifyReviewersOfOverdue
				&& policy.NotifyTechnicianOfFinalDecision && policy.NotifyTechnicianOfRequestForInformation);
			Assert.False(new ChangeManagementPolicy().NotifyReviewersOfActive);

			policy.ApprovalWorkflow = ApprovalWorkflowType.Simultaneous;
			policy.RequiredNumberOfApprovals = 3;
			policy.TimeToApproval = new TimeSpan(2, 3, 0, 0);
			policy.Instructions = "Call first";
			policy.NotifyReviewersOfOverdue = false;
			policy.ShouldOverrideOperatingHours = false;

			Assert.Equal("1", policy.Properties["ApprovalWorkFlow"].Value);
			Assert.Equal("3", policy.Properties.GetPropertyValue("RequiredNumberOfApprovals"));
			Assert.Equal("2.03:00:00", policy.Properties.GetPropertyValue("TimeToApproval"));
			Assert.Equal("False", policy.Properties.GetPropertyValue("NotifyReviewersOfOverdue"));
			Assert.Equal("True", policy.Properties.GetPropertyValue("ShouldObeyOperatingHours"));
			Assert.Equal(2, policy.TimeToApprovalDays);
			Assert.Equal(3, policy.TimeToApprovalHours);
			Assert.True(policy.ShouldObeyOperatingHours);

			// Writing the string directly changes the typed property, so the property reads its
			// value from Properties. Setting Instructions to null removes its entry, and a second
			// null removes nothing more; clearing IsTimeToApprovalDefined resets TimeToApproval to
			// TimeToApprovalNotDefined.
			policy.Properties.SetPropertyValue("RequiredNumberOfApprovals", "4");
			Assert.Equal(4, policy.RequiredNumberOfApprovals);
			int count = policy.Properties.Count;
			policy.Instructions = null;
			policy.Instructions = null;
			Assert.Null(policy.Instructions);
			Assert.Equal(count - 1, policy.Properties.Count);
			policy.IsTimeToApprovalDefined = false;
			Assert.Equal(ChangeManagementPolicy.TimeToApprovalNotDefined, policy.TimeToApproval);
		}

		/// <summary>
		/// Sort orders reviewers by Order and a later Add lands in order position as well, so the
		/// list reads 1, 2, 3; decisions follow that order and the lowest-ordered one is the one
		/// activated first.
		/// </summary>
		[Fact]
		public void Reviewers_KeptInOrderAndDecisionsFollowIt()
		{
			ChangeManagementPolicy policy = ChangeManagementPolicy.Build();
			policy.Reviewers.Add(new ChangeReviewer("Third", 3) { User = MakeUser(3, "Third") });
			policy.Reviewers.Add(new ChangeReviewer("First", 1) { User = MakeUser(1, "First") });
			policy.Reviewers.Sort();
			policy.Reviewers.Add(new ChangeReviewer("Second", 2) { User = MakeUser(2, "Second") });

			Assert.Equal(new[] { 1, 2, 3 }, new[] { policy.Reviewers[0].Order, policy.Reviewers[1].Order, policy.Reviewers[2].Order });
			RequestForChange request = RequestForChange.BuildRequestForChange(policy, new Incident(), T0, DateTimeType.Local, null, DateTimeType.Local);
			Assert.Equal("First", request.Decisions[0].DecisionReviewerFullName);
			Assert.Equal(3, request.Decisions[2].Order);
			Assert.Equal(DecisionStatusType.PendingApproval, request.Decisions[0].Status);
		}

		/// <summary>
		/// The clone keeps CreatedDate and the LastModifiedDate set after building.
		/// </summary>
		[Fact]
		public void RequestClone_KeepsCreatedAndModifiedDates()
		{
			RequestForChange request = Build(ApprovalWorkflowType.Sequential, 1, 1);
			request.SetLastModifiedDate(T0.AddHours(1), DateTimeType.Local);
			RequestForChange copy = (RequestForChange)request.Clone(true, false);
			Assert.Equal(T0, copy.CreatedDate);
			Assert.Equal(T0.AddHours(1), copy.LastModifiedDate);
		}

		/// <summary>
		/// CopyTo is called on the target with the source as argument and overwrites values the
		/// target already had, such as Instructions and RequiredNumberOfApprovals; Clone yields the
		/// same settings, including 1 whole day from a TimeToApproval of one day two and a half
		/// hours.
		/// </summary>
		[Fact]
		public void CopyToAndClone_CarryTheApprovalSettings()
		{
			ChangeManagementPolicy source = MakePolicy(ApprovalWorkflowType.Simultaneous, 2, MakeUser(1, "A"));
			source.Name = "Network";
			source.Instructions = "Read the runbook";
			source.TimeToApproval = new TimeSpan(1, 2, 30, 0);
			source.NotifyReviewersOfCancelled = false;
			source.ShouldObeyOperatingHours = true;
			source.Priority = new PriorityInfo("High");

			ChangeManagementPolicy copy = new ChangeManagementPolicy();
			copy.Instructions = "old";
			copy.RequiredNumberOfApprovals = 1;
			copy.CopyTo(source);
			ChangeManagementPolicy clone = source.Clone();

			foreach (ChangeManagementPolicy target in new[] { copy, clone })
			{
				Assert.Equal("Network", target.Name);
				Assert.Equal(ApprovalWorkflowType.Simultaneous, target.ApprovalWorkflow);
				Assert.Equal("Read the runbook", target.Instructions);
				Assert.False(target.NotifyReviewersOfCancelled);
				Assert.True(target.NotifyReviewersOfActive);
				Assert.True(target.ShouldObeyOperatingHours);
				Assert.Equal("High", target.Priority.Name);
				Assert.Equal(1, target.TimeToApprovalDays);
				Assert.Equal(new TimeSpan(1, 2, 30, 0), target.TimeToApproval);
				Assert.Equal(2, target.RequiredNumberOfApprovals);
			}
			// The clone owns a separate Properties collection, so changing its Instructions leaves
			// the source unchanged.
			Assert.NotSame(source.Properties, clone.Properties);
			clone.Instructions = "changed";
			Assert.Equal("Read the runbook", source.Instructions);
		}
	}
}
