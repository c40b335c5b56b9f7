/*
 * Drives the approval workflow of a request for change. CreateWorkflowManager picks a sequential
 * or a simultaneous manager. InitializeWorkflow copies policy and work order data onto the request
 * and builds one decision per policy reviewer. The decision actions (approve, reject, request or
 * answer information, reassign) each validate the transition, change one decision, prepend a note
 * and stamp the request's last modified date, while Cancel only sets dates and the status. Every
 * action except reassignment then recomputes the request status from its decisions, and subclasses
 * decide how decisions start out and when they may still change.
 */
using System;
using System.Linq;
using BrariVan.Core.BOM.Administration;
using BrariVan.Core.BOM.HelpDesk;
using BrariVan.Core.DataAccess;
using BrariVan.Utility.Common;

namespace BrariVan.Core.BOM.ChangeManagement
{
	internal abstract class WorkflowManager
	{
		/// <summary>
		/// The request that every operation reads and changes; it is set once in the constructor
		/// and never replaced.
		/// </summary>
		private RequestForChange _requestForChange;

		internal RequestForChange RequestForChange
		{
			get
			{
				return _requestForChange;
			}
		}

		internal WorkflowManager(RequestForChange requestForChange)
		{
			_requestForChange = requestForChange;
		}

		/// <summary>
		/// Maps the workflow type to its manager; any value other than Sequential or Simultaneous
		/// throws NotSupportedException, so a null result is never returned.
		/// </summary>
		internal static WorkflowManager CreateWorkflowManager(ApprovalWorkflowType approvalWorkflowType, RequestForChange requestForChange)
		{
			WorkflowManager workflowManager = null;

			switch (approvalWorkflowType)
			{
				case ApprovalWorkflowType.Sequential:
					workflowManager = new SequentialWorkflowManager(requestForChange);
					break;
				case ApprovalWorkflowType.Simultaneous:
					workflowManager = new SimultaneousWorkflowManager(requestForChange);
					break;
				default:
					throw new NotSupportedException("Unknown ApprovalWorkflowType.");
			}

			return workflowManager;
		}

		/// <summary>
		/// Prepares a new request: both reference arguments must be non-null, and the created date
		/// also seeds the last modified date. The policy's workflow, instructions, identity and
		/// required approval count are copied before decisions are built.
		/// </summary>
		internal virtual void InitializeWorkflow(ChangeManagementPolicy changeManagementPolicy, WorkOrder workOrder, DateTime createdDate, DateTimeType createdDateType, DateTime? dueDate, DateTimeType dueDateType)
		{
			ValueUtility.AssertNotNullObject("changeManagementPolicy", changeManagementPolicy);
			ValueUtility.AssertNotNullObject("workOrder", workOrder);

			RequestForChange.SetCreatedDate(createdDate, createdDateType);
			RequestForChange.SetLastModifiedDate(createdDate, createdDateType);
			RequestForChange.ApprovalWorkflow = changeManagementPolicy.ApprovalWorkflow;
			RequestForChange.Instructions = changeManagementPolicy.Instructions;
			RequestForChange.PolicyId = changeManagementPolicy.Id;
			RequestForChange.PolicyName = changeManagementPolicy.Name;
			RequestForChange.WorkOrderId = workOrder.Id;
			RequestForChange.SetDueDate(dueDate, dueDateType);
			RequestForChange.RequiredNumberOfApprovals = changeManagementPolicy.RequiredNumberOfApprovals;
			// RequiredNumberOfApprovals and the decisions must both exist before the status is
			// computed; if the policy has no reviewers, Math.Min clips a non-negative requirement
			// to zero and the status comes out Approved.
			BuildDecisions(changeManagementPolicy, createdDate, createdDateType);
			// The status is computed before the closed-work-order check, so Cancel's validation
			// sees the status derived from the new decisions.
			SetRequestForChangeStatus(false);

			if (workOrder.IsClosed)
			{
				// If the associated work order is already closed, transition the request for change to the cancelled status.
				Cancel(createdDate, createdDateType);
			}
		}

		/// <summary>
		/// Records an approval by the assigned reviewer; the decision must be active and the
		/// request mutable under the subclass rule, and the note text is optional. The final
		/// decision date is stamped only when the recount leaves the request Approved.
		/// </summary>
		internal virtual void Approve(Decision decision, int userId, DateTime approvalDate, DateTimeType approvalDateType, string noteCreatedBy, string noteText)
		{
			ValueUtility.AssertNotNullObject("decision", decision);
			ValueUtility.AssertNotEmptyOrNullString("noteCreatedBy", noteCreatedBy);
			ValidateReviewerAssigned(decision, userId);
			ValidateDecidedTransition(decision);
			
			decision.Status = DecisionStatusType.Approved;
			decision.SetDecisionDate(approvalDate, approvalDateType);

			DecisionNote decisionNote = new DecisionNote();
			decisionNote.Category = DecisionNoteCategoryType.Approval;
			decisionNote.CreatedBy = noteCreatedBy;
			decisionNote.SetCreatedDate(approvalDate, approvalDateType);

			if (!ValueUtility.IsEmptyOrNullString(noteText))
			{
				decisionNote.Text = noteText;
			}

			// Notes are inserted at index 0 here and in every other action, so each decision's
			// note list stays newest first.
			decision.Notes.Insert(0, decisionNote);

			this.RequestForChange.SetLastModifiedDate(approvalDate, approvalDateType);
			SetRequestForChangeStatus(false);

			if (_requestForChange.Status == RequestForChangeStatusType.Approved)
			{
				_requestForChange.SetFinalDecisionDate(approvalDate, approvalDateType);
			}
		}

		/// <summary>
		/// Works like Approve, but the note text is mandatory and the final decision date is
		/// stamped only when the recount yields Rejected.
		/// </summary>
		internal virtual void Reject(Decision decision, int userId, DateTime rejectionDate, DateTimeType rejectionDateType, string noteCreatedBy, string noteText)
		{
			ValueUtility.AssertNotNullObject("decision", decision);
			ValueUtility.AssertNotEmptyOrNullString("noteCreatedBy", noteCreatedBy);
			ValueUtility.AssertNotEmptyOrNullString("noteText", noteText);
			ValidateReviewerAssigned(decision, userId);
			ValidateDecidedTransition(decision);

			decision.Status = DecisionStatusType.Rejected;
			decision.SetDecisionDate(rejectionDate, rejectionDateType);

			DecisionNote decisionNote = new DecisionNote();
			decisionNote.Category = DecisionNoteCategoryType.Rejection;
			decisionNote.CreatedBy = noteCreatedBy;
			decisionNote.SetCreatedDate(rejectionDate, rejectionDateType);
			decisionNote.Text = noteText;

			decision.Notes.Insert(0, decisionNote);

			this.RequestForChange.SetLastModifiedDate(rejectionDate, rejectionDateType);
			SetRequestForChangeStatus(false);

			if (_requestForChange.Status == RequestForChangeStatusType.Rejected)
			{
				_requestForChange.SetFinalDecisionDate(rejectionDate, rejectionDateType);
			}
		}

		/// <summary>
		/// Cancels a request that is neither decided nor already cancelled; passing true makes the
		/// status Cancelled whatever the decision counts are, and the decisions themselves are left
		/// unchanged.
		/// </summary>
		internal void Cancel(DateTime cancelDate, DateTimeType cancelDateType)
		{
			ValidateCancelTransition();

			_requestForChange.SetCancelledDate(cancelDate, cancelDateType);
			this.RequestForChange.SetLastModifiedDate(cancelDate, cancelDateType);
			SetRequestForChangeStatus(true);
		}

		/// <summary>
		/// Returns a decision that is waiting for information to PendingApproval; unlike
		/// RequestInformation, it does not check the assigned reviewer.
		/// </summary>
		internal virtual void RespondToInformationRequest(Decision decision, DateTime informationResponseDate, DateTimeType informationResponseDateType, string noteCreatedBy, string noteText)
		{
			ValidateRespondToInformationRequestTransition(decision);

			decision.Status = DecisionStatusType.PendingApproval;
			decision.SetInformationResponseDate(informationResponseDate, informationResponseDateType);
			
			DecisionNote decisionNote = new DecisionNote();
			decisionNote.Category = DecisionNoteCategoryType.ResponseOfInformation;
			decisionNote.CreatedBy = noteCreatedBy;
			decisionNote.SetCreatedDate(informationResponseDate, informationResponseDateType);
			decisionNote.Text = noteText;

			decision.Notes.Insert(0, decisionNote);

			this.RequestForChange.SetLastModifiedDate(informationResponseDate, informationResponseDateType);
			SetRequestForChangeStatus(false);
		}

		/// <summary>
		/// Moves an active decision to PendingInformation; the recount then reports the request as
		/// PendingInformation unless the approval or rejection threshold is already met.
		/// </summary>
		internal void RequestInformation(Decision decision, int userId, DateTime informationRequestDate, DateTimeType informationRequestDateType, string noteCreatedBy, string noteText)
		{
			ValidateReviewerAssigned(decision, userId);
			ValidateRequestInformationTransition(decision);

			decision.Status = DecisionStatusType.PendingInformation;
			decision.SetInformationRequestDate(informationRequestDate, informationRequestDateType);

			DecisionNote decisionNote = new DecisionNote();
			decisionNote.Category = DecisionNoteCategoryType.RequestForInformation;
			decisionNote.CreatedBy = noteCreatedBy;
			decisionNote.SetCreatedDate(informationRequestDate, informationRequestDateType);
			decisionNote.Text = noteText;

			decision.Notes.Insert(0, decisionNote);

			this.RequestForChange.SetLastModifiedDate(informationRequestDate, informationRequestDateType);
			SetRequestForChangeStatus(false);
		}

		/// <summary>
		/// Hands an undecided decision in a mutable request to another user, and the note text may
		/// be empty. The request status is not recomputed because no decision status changes.
		/// </summary>
		internal void ReassignDecisionReviewer(Decision decision, User user, DateTime decisionReviewerAssignedDate, DateTimeType decisionReviewerAssignedDateType, string noteCreatedBy, string noteText)
		{
			ValueUtility.AssertNotNullObject("decision", decision);
			ValueUtility.AssertNotNullObject("user", user);
			ValueUtility.AssertNotEmptyOrNullString("noteCreatedBy", noteCreatedBy);
			ValidateReassignDecisionReviewer(decision);

			decision.DecisionReviewer = user;
			decision.SetDecisionReviewerAssignedDate(decisionReviewerAssignedDate, decisionReviewerAssignedDateType);

			DecisionNote decisionNote = new DecisionNote();
			decisionNote.Category = DecisionNoteCategoryType.ReviewerReassignment;
			decisionNote.CreatedBy = noteCreatedBy;
			decisionNote.SetCreatedDate(decisionReviewerAssignedDate, decisionReviewerAssignedDateType);
			decisionNote.Text = noteText;

			decision.Notes.Insert(0, decisionNote);

			this.RequestForChange.SetLastModifiedDate(decisionReviewerAssignedDate, decisionReviewerAssignedDateType);
		}

		/// <summary>
		/// Creates one decision per policy reviewer, in the order the policy enumerates them,
		/// copying each reviewer's Order value, name and user and stamping the assignment date.
		/// Only the first enumerated reviewer gets isFirstDecision true, whatever its Order value
		/// is.
		/// </summary>
		protected virtual void BuildDecisions(ChangeManagementPolicy changeManagementPolicy, DateTime createdDate, DateTimeType createdDateType)
		{
			bool isFirstDecision = true;

			Decision item;

			foreach (ChangeReviewer changeReviewer in changeManagementPolicy.Reviewers)
			{
				item = new Decision();
				item.Order = changeReviewer.Order;
				item.DecisionReviewerFullName = changeReviewer.FullName;
				item.DecisionReviewer = changeReviewer.User;
				item.SetDecisionReviewerAssignedDate(createdDate, createdDateType);

				InitializeDecisionStatus(item, createdDate, createdDateType, isFirstDecision);

				this.RequestForChange.Decisions.Add(item);
				isFirstDecision = false;
			}
		}

		/// <summary>
		/// Sets the starting status of a freshly built decision and, where it starts active, its
		/// active date.
		/// </summary>
		protected abstract void InitializeDecisionStatus(Decision decision, DateTime createdDate, DateTimeType createdDateType, bool isFirstDecision);
		/// <summary>
		/// Tells whether the request's current status still lets decisions change; every transition
		/// check except cancellation and the reviewer check consults it.
		/// </summary>
		protected abstract bool AreDecisionsMutable();

		/// <summary>
		/// Guards approval and rejection: the decision must be active and the request mutable,
		/// otherwise InvalidWorkflowStateTransitionException carries the request id.
		/// </summary>
		protected void ValidateDecidedTransition(Decision decision)
		{
			bool isValid = decision.IsActive && AreDecisionsMutable();

			if (!isValid)
			{
				throw new InvalidWorkflowStateTransitionException(_requestForChange.Id);
			}
		}

		/// <summary>
		/// Derives the request status from its decisions. requiredApprovalCount is capped at the
		/// number of decisions, and rejectionTriggerCount is the fewest rejections that leave too
		/// few decisions to reach it. Example: 5 decisions and 3 required approvals give a trigger
		/// of 5 - 3 + 1 = 3, so 3 rejections leave at most 2 approvals and the request is Rejected.
		/// Cancellation overrides the counts, and PendingInformation applies only while neither
		/// threshold is met.
		/// </summary>
		private void SetRequestForChangeStatus(bool isCancelled)
		{
			int approvalCount = _requestForChange.Decisions.Count(d => d.Status == DecisionStatusType.Approved);
			int rejectionCount = _requestForChange.Decisions.Count(d => d.Status == DecisionStatusType.Rejected);
			int requiredApprovalCount = Math.Min(_requestForChange.RequiredNumberOfApprovals, _requestForChange.Decisions.Count);
			int rejectionTriggerCount = _requestForChange.Decisions.Count - requiredApprovalCount + 1;

			bool isPendingInformation = _requestForChange.Decisions.FirstOrDefault(d => d.Status == DecisionStatusType.PendingInformation) != null;

			if (isCancelled)
			{
				_requestForChange.Status = RequestForChangeStatusType.Cancelled;
			}
			else if (rejectionCount >= rejectionTriggerCount)
			{
				_requestForChange.Status = RequestForChangeStatusType.Rejected;
			}
			else if (approvalCount >= requiredApprovalCount)
			{
				_requestForChange.Status = RequestForChangeStatusType.Approved;
			}
			else if (isPendingInformation)
			{
				_requestForChange.Status = RequestForChangeStatusType.PendingInformation;
			}
			else
			{
				_requestForChange.Status = RequestForChangeStatusType.PendingApproval;
			}
		}

		/// <summary>
		/// A response is valid only for a decision currently in PendingInformation, and only while
		/// the request is mutable.
		/// </summary>
		private void ValidateRespondToInformationRequestTransition(Decision decision)
		{
			bool isValid = decision.Status == DecisionStatusType.PendingInformation && AreDecisionsMutable();

			if (!isValid)
			{
				throw new InvalidWorkflowStateTransitionException(_requestForChange.Id);
			}
		}

		/// <summary>
		/// Requesting information follows the same rule as approving or rejecting: an active
		/// decision in a mutable request.
		/// </summary>
		private void ValidateRequestInformationTransition(Decision decision)
		{
			bool isValid = decision.IsActive && AreDecisionsMutable();

			if (!isValid)
			{
				throw new InvalidWorkflowStateTransitionException(_requestForChange.Id);
			}
		}

		/// <summary>
		/// Cancellation ignores AreDecisionsMutable and requires only that the request is neither
		/// decided nor already cancelled, so cancelling twice throws.
		/// </summary>
		private void ValidateCancelTransition()
		{
			bool isValid = !_requestForChange.IsDecided && !(_requestForChange.Status == RequestForChangeStatusType.Cancelled);

			if (!isValid)
			{
				throw new InvalidWorkflowStateTransitionException(_requestForChange.Id);
			}
		}

		/// <summary>
		/// Reassignment checks IsDecided rather than IsActive, and still needs a mutable request.
		/// </summary>
		private void ValidateReassignDecisionReviewer(Decision decision)
		{
			bool isValid = !decision.IsDecided && AreDecisionsMutable();

			if (!isValid)
			{
				throw new InvalidWorkflowStateTransitionException(_requestForChange.Id);
			}
		}

		/// <summary>
		/// Throws ReviewerNotAssignedException when the decision has no reviewer or its reviewer's
		/// id differs from userId; approve, reject and information requests call it before any
		/// state changes.
		/// </summary>
		private void ValidateReviewerAssigned(Decision decision, int userId)
		{
			bool isValid = decision.DecisionReviewer != null && decision.DecisionReviewer.Id == userId;

			if (!isValid)
			{
				throw new ReviewerNotAssignedException(decision.Id, userId);
			}
		}
	}

	/// <summary>
	/// Decides in turn: only the first decision starts active, and each approval or rejection
	/// activates the next decision that TryGetNextDecision returns, as long as the request stays
	/// undecided.
	/// </summary>
	internal class SequentialWorkflowManager : WorkflowManager
	{
		internal SequentialWorkflowManager(RequestForChange requestForChange) : base(requestForChange)
		{
		}

		internal override void Approve(Decision decision, int userId, DateTime approvalDate, DateTimeType approvalDateType, string noteCreatedBy, string noteText)
		{
			base.Approve(decision, userId, approvalDate, approvalDateType, noteCreatedBy, noteText);

			Decision nextDecision;

			// The next decision opens with the approval's own date, and only when the recount has
			// left the request undecided.
			if (!decision.RequestForChange.IsDecided && this.RequestForChange.Decisions.TryGetNextDecision(decision.Id, out nextDecision))
			{
				nextDecision.Status = DecisionStatusType.PendingApproval;
				nextDecision.SetActiveDate(approvalDate, approvalDateType);
			}
		}

		internal override void Reject(Decision decision, int userId, DateTime rejectionDate, DateTimeType rejectionDateType, string noteCreatedBy, string noteText)
		{
			base.Reject(decision, userId, rejectionDate, rejectionDateType, noteCreatedBy, noteText);

			Decision nextDecision;

			// A rejection below the rejection threshold still passes the turn to the next
			// reviewer, whose vote can still bring the request to approval.
			if (!decision.RequestForChange.IsDecided && this.RequestForChange.Decisions.TryGetNextDecision(decision.Id, out nextDecision))
			{
				nextDecision.Status = DecisionStatusType.PendingApproval;
				nextDecision.SetActiveDate(rejectionDate, rejectionDateType);
			}
		}

		protected override void InitializeDecisionStatus(Decision decision, DateTime createdDate, DateTimeType createdDateType, bool isFirstDecision)
		{
			if (isFirstDecision)
			{
				decision.Status = DecisionStatusType.PendingApproval;
				decision.SetActiveDate(createdDate, createdDateType);
			}
			else
			{
				// Later decisions wait without an active date until a predecessor's approval or
				// rejection activates them.
				decision.Status = DecisionStatusType.PendingPredecessorApproval;
			}
		}

		protected override bool AreDecisionsMutable()
		{
			// In sequential mode, both a Rejected and an Approved request freeze all decisions.
			bool isMutable = this.RequestForChange.Status == RequestForChangeStatusType.PendingApproval || this.RequestForChange.Status == RequestForChangeStatusType.PendingInformation;

			return isMutable;
		}
	}

	/// <summary>
	/// All reviewers decide in parallel: every decision starts PendingApproval and is active from
	/// the created date.
	/// </summary>
	internal class SimultaneousWorkflowManager : WorkflowManager
	{
		internal SimultaneousWorkflowManager(RequestForChange requestForChange) : base(requestForChange)
		{
		}

		protected override void InitializeDecisionStatus(Decision decision, DateTime createdDate, DateTimeType createdDateType, bool isFirstDecision)
		{
			decision.Status = DecisionStatusType.PendingApproval;
			decision.SetActiveDate(createdDate, createdDateType);
		}

		protected override bool AreDecisionsMutable()
		{
			// Unlike sequential mode, a Rejected request stays mutable here, so active reviewers
			// can still approve, reject or ask for information after the rejection threshold is
			// reached; the status is recounted after each action.
			bool isMutable = this.RequestForChange.Status == RequestForChangeStatusType.PendingApproval || this.RequestForChange.Status == RequestForChangeStatusType.PendingInformation || this.RequestForChange.Status == RequestForChangeStatusType.Rejected;

			return isMutable;
		}
	}
}
