/*
 * Exercises the help-desk business objects through xUnit facts and theories in sections H1 to H10.
 * The sections cover completing and reopening work orders and the typed note views that build
 * Description and Resolution. They also cover the lifecycle policy, whose settings live in rules,
 * actions and properties, the snapshot of policy fields, and work-order policies kept as named
 * properties. The rest cover invoice and requestor helpers, recurring schedules, types and
 * statuses, lifecycle monitoring and cloning. The helpers at the top build statuses with ids,
 * users with an e-mail address, and read a rule's notify recipients. Tests seed backing fields
 * with Store.Set and read them with Store.Get, and they share no state.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using BrariVan.Core.BOM.Administration;
using BrariVan.Core.BOM.HelpDesk;
using BrariVan.Core.BOM.Rules;
using Xunit;

namespace BrariVan.Core.BOM.Tests
{
	public class HelpDeskTests
	{
		/// <summary>
		/// Passing a parent builds a child status. The id goes straight into the backing field, and
		/// for a top status it decides the system status: 0 is New, 1 is Open and 2 is Closed, as
		/// the SystemStatus theory shows.
		/// </summary>
		static WorkOrderStatus MakeStatus(int id, string name, WorkOrderStatus parent = null)
		{
			WorkOrderStatus status = parent == null ? new WorkOrderStatus() : new WorkOrderStatus(parent);
			status.Name = name;
			return Store.Set(status, "_id", id);
		}

		static User MakeUser(int id, string fullName, string email = null)
		{
			User user = new User { Id = id, FullName = fullName };
			// Email is a contact helper on the user, so the address is set after construction, and
			// a null address leaves it unset.
			user.Email.Address = email;
			return user;
		}

		/// <summary>
		/// Reads the Recipients property of the named rule's Notify action, which holds the
		/// placeholder list kept in step with the notification settings.
		/// </summary>
		static string Recipients(WorkOrderLifecyclePolicy policy, string rule)
		{
			string value;
			policy.Rules.Get(rule).Actions.Get("Notify").Properties.TryGetPropertyValue("Recipients", out value);
			return value;
		}

		// H1 Complete and reopen

		[Fact]
		public void H1_StatusClosedThenOpen_StampsAndClearsCompletion()
		{
			WorkOrderStatus open = MakeStatus(1, "Open"), closed = MakeStatus(2, "Closed");
			// A child of the closed status counts as closed, so moving to it completes the order.
			WorkOrderStatus resolved = MakeStatus(17, "Resolved", closed);
			WorkOrder order = new WorkOrder { Status = open };
			// The order is created 1 day, 3 hours and 5 minutes before now, so the completed
			// elapsed time reads days:hours:minutes without padding, which is 1:3:5.
			order.CreatedDate = DateTime.UtcNow.AddDays(-1).AddHours(-3).AddMinutes(-5).ToLocalTime();
			// The lock holder becomes the completing technician, and the completion date becomes
			// both the status date and the entered completion date.
			Store.Set(order, "_lockedBy", "jsmith");

			order.Status = resolved;
			Assert.True(order.IsClosed);
			Assert.Same(resolved, order.Status);
			Assert.Equal("jsmith", order.CompletedStatusBy.Name);
			Assert.NotNull(order.CompletedStatusDate);
			Assert.Equal(order.CompletedStatusDate, order.EnteredCompletionDate);
			Assert.Equal("1:3:5", order.CompletedElapsedTimespan);

			// Moving from a closed status back to an open one clears all four completion values.
			order.Status = open;
			Assert.False(order.IsClosed);
			Assert.Same(open, order.Status);
			Assert.Null(order.CompletedStatusBy);
			Assert.Null(order.CompletedStatusDate);
			Assert.Null(order.EnteredCompletionDate);
			Assert.Null(order.CompletedElapsedTimespan);
		}

		[Fact]
		public void Complete_KeepsEnteredDateAndIgnoresTheCurrentStatus()
		{
			WorkOrderStatus closed = MakeStatus(2, "Closed");
			WorkOrder order = new WorkOrder();
			DateTime entered = DateTime.Now.AddHours(-2);
			// An entered completion date set in advance survives completion, while the status date
			// is stamped at the time of completion.
			order.EnteredCompletionDate = entered;

			order.Complete(closed, new TechnicianInfo("bob"));
			// The second Complete leaves the first technician in place. The elapsed time is 0:0:0
			// because the order was created moments before.
			order.Complete(closed, new TechnicianInfo("carol"));

			Assert.Equal(entered, order.EnteredCompletionDate);
			Assert.NotEqual(entered, order.CompletedStatusDate);
			Assert.Equal("bob", order.CompletedStatusBy.Name);
			Assert.Equal("0:0:0", order.CompletedElapsedTimespan);
		}

		[Fact]
		public void ClosingWithoutLockHolder_StampsDateButNoTechnician()
		{
			WorkOrder order = new WorkOrder { Status = MakeStatus(1, "Open") };

			// With no lock holder, closing still stamps the date but leaves CompletedStatusBy
			// null.
			order.Status = MakeStatus(2, "Closed");

			Assert.True(order.IsClosed);
			Assert.Null(order.CompletedStatusBy);
			Assert.NotNull(order.CompletedStatusDate);
		}

		[Fact]
		public void OnlyClosedToOpenOrForceReopen_ClearsCompletion()
		{
			WorkOrderStatus open = MakeStatus(1, "Open"), closed = MakeStatus(2, "Closed"), fresh = MakeStatus(0, "New");
			WorkOrder order = new WorkOrder();
			order.Complete(closed, new TechnicianInfo("bob"));

			// Reopen to a closed status keeps the completion. Moving to the New status, which is
			// not closed, also keeps it.
			order.Reopen(closed);
			Assert.Equal("bob", order.CompletedStatusBy.Name);
			order.Status = fresh;
			Assert.False(order.IsClosed);
			Assert.Equal("bob", order.CompletedStatusBy.Name);

			order.Status = closed;
			// ForceReopen clears the completion even when given a closed status, and that closed
			// status stays current.
			order.ForceReopen(closed);
			Assert.True(order.IsClosed);
			Assert.Null(order.CompletedStatusBy);
			Assert.Null(order.CompletedElapsedTimespan);

			// Reopen with an open status makes that status current.
			order.Reopen(open);
			Assert.Same(open, order.Status);
		}

		// H2 Work-order notes

		[Fact]
		public void H2_AddNote_KeepsTypedViewsDescriptionAndResolutionInStep()
		{
			WorkOrder order = new WorkOrder();
			IssueDescriptionWorkOrderNote issue = new IssueDescriptionWorkOrderNote("ann", DateTime.Now.AddHours(-3)) { Text = "Printer jams" };
			TechnicianWorkOrderNote work = new TechnicianWorkOrderNote("bob", DateTime.Now.AddHours(-2)) { Text = "Replaced roller" };
			ResolutionWorkOrderNote fix = new ResolutionWorkOrderNote("bob", DateTime.Now.AddHours(-1)) { Text = "Fixed" };

			// AddNote stores a copy of each note, parented to the order, in the typed view for the
			// note's kind, and not the instance passed in.
			order.AddNote(issue);
			order.AddNote(work);
			order.AddNote(fix);
			order.AddNote(new EmailMessageWorkOrderNote("carol") { Text = "mail" });

			Assert.Single(order.IssueDescriptionNotes);
			Assert.Single(order.TechnicianNotes);
			Assert.Single(order.ResolutionNotes);
			Assert.Empty(order.EmailMessageNotes);
			Assert.Equal(2, order.IssueDescriptionAndTechnicianNotes.Count);
			Assert.NotSame(issue, order.IssueDescriptionNotes[0]);
			Assert.Same(order, order.IssueDescriptionNotes[0].Parent);
			Assert.Equal("Printer jams", order.IssueDescriptionNotes[0].Text);
			// Description joins the string forms of the issue and technician notes in the order
			// they were added, and Resolution is the resolution note's string form.
			Assert.Equal(issue.GetStringRepresentation() + work.GetStringRepresentation(), order.Description);
			Assert.Equal(fix.GetStringRepresentation(), order.Resolution);
		}

		[Fact]
		public void ChangesInOneView_ReachTheOthersAndTheTexts()
		{
			WorkOrder order = new WorkOrder();
			order.AddNote(new IssueDescriptionWorkOrderNote("ann") { Text = "Printer jams" });
			order.AddNote(new ResolutionWorkOrderNote("bob") { Text = "Fixed" });
			TechnicianWorkOrderNote work = new TechnicianWorkOrderNote("bob") { Text = "Replaced roller" };
			EmailMessageWorkOrderNote mail = new EmailMessageWorkOrderNote("carol") { Text = "Sent a reply" };

			// Adding directly to the technician or e-mail view also shows in the combined view,
			// which now holds three notes, and in Description.
			order.TechnicianNotes.Add(work);
			order.EmailMessageNotes.Add(mail);
			Assert.Equal(3, order.IssueDescriptionAndTechnicianNotes.Count);
			Assert.Contains("Replaced roller", order.Description);
			Assert.Contains("Sent a reply", order.Description);

			// Removing through the combined view removes the note from its typed view and drops
			// its text from Description, and the reverse holds for the e-mail view.
			order.IssueDescriptionAndTechnicianNotes.Remove(work);
			Assert.Empty(order.TechnicianNotes);
			Assert.DoesNotContain("Replaced roller", order.Description);

			order.EmailMessageNotes.Remove(mail);
			Assert.Single(order.IssueDescriptionAndTechnicianNotes);
			Assert.DoesNotContain("Sent a reply", order.Description);

			// Once the only resolution note is gone, Resolution is the empty string and a clone
			// has no resolution notes.
			order.ResolutionNotes.RemoveAt(0);
			Assert.Equal(string.Empty, order.Resolution);
			Assert.Empty(((WorkOrder)order.Clone()).ResolutionNotes);
		}

		[Fact]
		public void NoteClone_KeepsTypeAndIdUnlessCleared()
		{
			IssueDescriptionWorkOrderNote note = new IssueDescriptionWorkOrderNote("ann", DateTime.Now.AddHours(-1)) { Text = "Printer jams", IsPrivate = true };
			Assert.True(note.IsNew);
			Assert.False(note.IsEdited);
			// Setting an id alone does not make the note edited, but setting a last-modified date
			// does.
			Store.Set(note, "_id", 5);
			Assert.False(note.IsEdited);
			note.LastModifiedDate = DateTime.Now;
			Assert.True(note.IsEdited);

			// Clone keeps the concrete note type, the id, the edit state, the creator, the created
			// date and privacy. Clone(true, true) keeps the type and text, but the note is new and
			// unedited.
			WorkOrderNote kept = (WorkOrderNote)note.Clone();
			WorkOrderNote cleared = (WorkOrderNote)note.Clone(true, true);

			Assert.IsType<IssueDescriptionWorkOrderNote>(kept);
			Assert.Equal(5, kept.Id);
			Assert.True(kept.IsEdited);
			Assert.Equal(note.CreatedDate, kept.CreatedDate);
			Assert.Equal("ann", kept.CreatedBy);
			Assert.True(kept.IsPrivate);
			Assert.IsType<IssueDescriptionWorkOrderNote>(cleared);
			Assert.True(cleared.IsNew);
			Assert.False(cleared.IsEdited);
			Assert.Equal("Printer jams", cleared.Text);
		}

		[Fact]
		public void CloneForTemplateApplication_RestampsCreatorAndDates()
		{
			TechnicianWorkOrderNote note = new TechnicianWorkOrderNote("ann", DateTime.Now.AddDays(-3)) { Text = "Check cables" };
			Store.Set(note, "_id", 9);
			note.LastModifiedBy = "bob";

			DateTime before = DateTime.Now;
			// Applying a template note clears its id. It restamps both creator and last modifier
			// with the applying technician's login, which is the second constructor argument. It
			// sets the created and last-modified dates to one current time and leaves no edit
			// pending.
			WorkOrderNote applied = (WorkOrderNote)note.CloneForTemplateApplication(true, true, new TechnicianInfo("Dave Diaz", "ddiaz"));

			Assert.IsType<TechnicianWorkOrderNote>(applied);
			Assert.True(applied.IsNew);
			Assert.Equal("ddiaz", applied.CreatedBy);
			Assert.Equal("ddiaz", applied.LastModifiedBy);
			Assert.False(applied.IsEditPending);
			// The one-second allowance keeps the check from failing when the stamped time and the
			// captured time differ by less than a second.
			Assert.True(applied.CreatedDate >= before.AddSeconds(-1));
			Assert.Equal(applied.CreatedDate, applied.LastModifiedDate);
			Assert.Equal("Check cables", applied.Text);
		}

		// H3 Lifecycle (SLA) policy

		[Fact]
		public void H3_NewLifecyclePolicy_HasDefaultRulesActionsAndRecipients()
		{
			// Passing true builds the default rule set: eight rules in fixed order, each parented
			// to the policy.
			WorkOrderLifecyclePolicy policy = new WorkOrderLifecyclePolicy(true);

			Assert.Equal(WorkOrderLifecyclePolicy.ContextName, policy.Context);
			string[] names = { "Created", "Modified", "StatusModified", "ExpectedCompletionPendingDue", "ExpectedCompletionOverdue", "PolicyPendingDue", "PolicyOverdue", "Completed" };
			Assert.Equal(names.Length, policy.Rules.Count);
			for (int i = 0; i < names.Length; i++)
			{
				Rule rule = policy.Rules[i];
				Assert.Equal(names[i], rule.Name);
				Assert.Same(policy, rule.Parent);
				// The four alarm rules at indexes 3 to 6 have two actions and an AlarmOffset
				// property, and the other rules have one action and no offset.
				Assert.Equal(i >= 3 && i <= 6 ? 2 : 1, rule.Actions.Count);
				string offset;
				Assert.Equal(i >= 3 && i <= 6, rule.Properties.TryGetPropertyValue(WorkOrderLifecyclePolicy.AlarmOffsetPropertyName, out offset));
			}
			// The status-modified and policy-pending-due rules start disabled. The policy-overdue
			// rule starts enabled while its Escalate action does not.
			Assert.False(policy.Rules.Get("StatusModified").IsEnabled);
			Assert.False(policy.Rules.Get("PolicyPendingDue").IsEnabled);
			Assert.False(policy.Rules.Get("PolicyOverdue").Actions.Get("Escalate").IsEnabled);
			Assert.True(policy.Rules.Get("PolicyOverdue").IsEnabled);
			// Recipients are placeholders joined by semicolons, and the created rule lists the
			// assigned technician before the requestor.
			Assert.Equal("{AssignedTechnician};{Requestor}", Recipients(policy, "Created"));
			Assert.Equal("{AssignedTechnician}", Recipients(policy, "Modified"));
			Assert.Equal("{EscalationTechnician}", Recipients(policy, "PolicyOverdue"));

			WorkOrderLifecycleNotifications requestor = policy.Notifications.RequestorNotifications;
			WorkOrderLifecycleNotifications assigned = policy.Notifications.AssignedTechnicianNotifications;
			WorkOrderLifecycleNotifications escalate = policy.Notifications.EscalateToTechnicianNotifications;
			// Each notification group reads its flags from the rules. The requestor is a User
			// recipient and the escalation target a Staff recipient.
			Assert.Equal(BrariVan.Core.BOM.Notification.RecipientType.User, requestor.RecipientType);
			Assert.Equal(BrariVan.Core.BOM.Notification.RecipientType.Staff, escalate.RecipientType);
			Assert.True(requestor.NotifyOfNewWorkOrder && requestor.NotifyOfWorkOrderCompleted);
			Assert.False(requestor.NotifyOfModifiedWorkOrder || requestor.NotifyOfPolicyOverdue);
			Assert.True(assigned.NotifyOfNewWorkOrder && assigned.NotifyOfModifiedWorkOrder && assigned.NotifyOfWorkOrderCompleted);
			Assert.True(escalate.NotifyOfExpectedCompletionOverdue && escalate.NotifyOfPolicyOverdue);
			Assert.False(escalate.NotifyOfNewWorkOrder || escalate.NotifyOfStatusModified);
			// A new policy has no overdue escalation, zero resolution times, obeys the operating
			// schedule and has no pending-due offset.
			Assert.False(policy.Escalations.ShouldEscalatePolicyOverdue);
			Assert.Equal(TimeSpan.Zero, policy.RequiredTimeToResolution);
			Assert.Equal(TimeSpan.Zero, policy.ExpectedTimeToResolution);
			Assert.True(policy.ShouldObeyOperatingSchedule);
			Assert.False(policy.IsPolicyPendingDueAlarmOffsetSet);
		}

		[Fact]
		public void LifecycleTimeParts_RollOverAndDropSeconds()
		{
			WorkOrderLifecyclePolicy policy = new WorkOrderLifecyclePolicy(true);
			policy.RequiredTimeToResolution = new TimeSpan(1, 2, 30, 45);

			// Each part setter replaces one component, keeps the others and drops the seconds, so
			// 1d 2h 30m 45s with the days set to 2 gives 2d 2h 30m.
			policy.RequiredTimeToResolutionDays = 2;
			Assert.Equal(new TimeSpan(2, 2, 30, 0), policy.RequiredTimeToResolution);
			policy.RequiredTimeToResolutionHours = 30;
			// Parts carry over. 2 days with 30 hours and 30 minutes gives 3d 6h 30m, and setting
			// 90 minutes then gives 3d 7h 30m.
			policy.RequiredTimeToResolutionMinutes = 90;
			Assert.Equal(new TimeSpan(3, 7, 30, 0), policy.RequiredTimeToResolution);
			policy.ExpectedTimeToResolutionHours = 5;
			policy.ExpectedTimeToResolutionMinutes = 15;
			Assert.Equal(new TimeSpan(5, 15, 0), policy.ExpectedTimeToResolution);

			policy.PolicyOverdueAlarmOffsetMinutes = 125;
			// Setting 125 minutes gives 2h 5m. Reading 2 hours, adding 24 and writing back 26
			// normalizes to 1 day, 2 hours and 5 minutes.
			policy.PolicyOverdueAlarmOffsetHours += 24;
			Assert.Equal(1, policy.PolicyOverdueAlarmOffsetDays);
			Assert.Equal(2, policy.PolicyOverdueAlarmOffsetHours);
			Assert.Equal(5, policy.PolicyOverdueAlarmOffsetMinutes);
			policy.ExpectedCompletionPendingDueAlarmOffset = new TimeSpan(0, 4, 10, 30);
			policy.ExpectedCompletionPendingDueAlarmOffsetDays = 1;
			Assert.Equal(new TimeSpan(1, 4, 10, 0), policy.ExpectedCompletionPendingDueAlarmOffset);
			// The offset is kept in its rule's AlarmOffset property as TimeSpan text, here
			// 1.04:10:00.
			Assert.Equal("1.04:10:00", policy.Rules.Get("ExpectedCompletionPendingDue").Properties.GetPropertyValue("AlarmOffset"));
			Assert.Equal(0, policy.ExpectedCompletionOverdueAlarmOffsetHours);

			// Overriding the operating schedule is the inverse of obeying it, and it is stored as
			// the text False.
			policy.ShouldOverrideOperatingSchedule = true;
			Assert.False(policy.ShouldObeyOperatingSchedule);
			Assert.Equal("False", policy.Properties["ShouldObeyOperatingSchedule"].Value);
		}

		[Fact]
		public void PendingDueNotificationAndEscalation_NeedAnAlarmOffset()
		{
			WorkOrderLifecyclePolicy policy = new WorkOrderLifecyclePolicy(true);
			WorkOrderLifecycleNotifications requestor = policy.Notifications.RequestorNotifications;

			// Both are turned on while no pending-due offset exists. The rule becomes enabled and
			// lists the requestor, yet both getters read false until an offset is set.
			requestor.NotifyOfPolicyPendingDue = true;
			policy.Escalations.ShouldEscalatePolicyPendingDue = true;
			Assert.True(policy.Rules.Get("PolicyPendingDue").IsEnabled);
			Assert.Equal("{Requestor}", Recipients(policy, "PolicyPendingDue"));
			Assert.False(requestor.NotifyOfPolicyPendingDue);
			Assert.False(policy.Escalations.ShouldEscalatePolicyPendingDue);
			Assert.True(policy.ShouldEscalatePolicyPendingDue);

			// A 4-hour offset makes both getters true. The assigned technician was never enabled
			// for this notification and stays off.
			policy.PolicyPendingDueAlarmOffsetHours = 4;
			Assert.True(policy.IsPolicyPendingDueAlarmOffsetSet);
			Assert.True(requestor.NotifyOfPolicyPendingDue);
			Assert.True(policy.Escalations.ShouldEscalatePolicyPendingDue);
			Assert.False(policy.Notifications.AssignedTechnicianNotifications.NotifyOfPolicyPendingDue);
		}

		[Fact]
		public void DroppingRecipients_DisablesTheRuleOnlyWhenNoActionIsLeft()
		{
			WorkOrderLifecyclePolicy policy = new WorkOrderLifecyclePolicy(true);

			// Removing one recipient keeps the rule enabled. Removing the last one empties
			// Recipients and disables both the Notify action and the rule.
			policy.Notifications.AssignedTechnicianNotifications.NotifyOfNewWorkOrder = false;
			Assert.Equal("{Requestor}", Recipients(policy, "Created"));
			Assert.True(policy.Rules.Get("Created").IsEnabled);
			policy.Notifications.RequestorNotifications.NotifyOfNewWorkOrder = false;
			Assert.Equal(string.Empty, Recipients(policy, "Created"));
			Assert.False(policy.Rules.Get("Created").IsEnabled);
			Assert.False(policy.Rules.Get("Created").Actions.Get("Notify").IsEnabled);

			// An enabled escalation keeps the policy-overdue rule enabled after its notification
			// is turned off. Turning the escalation off as well leaves no enabled action, so the
			// rule is disabled.
			policy.Escalations.ShouldEscalatePolicyOverdue = true;
			policy.Notifications.EscalateToTechnicianNotifications.NotifyOfPolicyOverdue = false;
			Assert.True(policy.Rules.Get("PolicyOverdue").IsEnabled);
			Assert.True(policy.Escalations.ShouldEscalatePolicyOverdue);
			policy.Escalations.ShouldEscalatePolicyOverdue = false;
			Assert.False(policy.Rules.Get("PolicyOverdue").IsEnabled);
		}

		[Fact]
		public void LifecyclePolicyCopyTo_CopiesRecipientsEscalationsTimesAndSchedule()
		{
			WorkOrderLifecyclePolicy source = new WorkOrderLifecyclePolicy(true) { Name = "Gold" };
			source.RequiredTimeToResolution = new TimeSpan(3, 7, 30, 0);
			source.ExpectedTimeToResolution = new TimeSpan(5, 0, 0);
			source.PolicyPendingDueAlarmOffset = new TimeSpan(1, 2, 3, 0);
			source.ExpectedCompletionPendingDueAlarmOffsetHours = 4;
			source.PolicyOverdueAlarmOffsetMinutes = 30;
			source.ShouldOverrideOperatingSchedule = true;
			source.Notifications.RequestorNotifications.NotifyOfPolicyPendingDue = true;
			source.Notifications.AssignedTechnicianNotifications.NotifyOfNewWorkOrder = false;
			source.Notifications.EscalateToTechnicianNotifications.NotifyOfStatusModified = true;
			source.Escalations.ShouldEscalatePolicyOverdue = true;
			source.Escalations.ShouldEscalateExpectedCompletionPendingDue = true;
			source.ShouldEscalatePolicyPendingDue = true;

			WorkOrderLifecyclePolicy copy = new WorkOrderLifecyclePolicy(true);
			// CopyTo copies from its argument into the instance it is called on, so the new policy
			// receives the source's settings.
			copy.CopyTo(source);

			Assert.Equal("Gold", copy.Name);
			Assert.Equal(source.RequiredTimeToResolution, copy.RequiredTimeToResolution);
			Assert.Equal(source.ExpectedTimeToResolution, copy.ExpectedTimeToResolution);
			Assert.Equal(source.PolicyPendingDueAlarmOffset, copy.PolicyPendingDueAlarmOffset);
			Assert.Equal(new TimeSpan(4, 0, 0), copy.ExpectedCompletionPendingDueAlarmOffset);
			Assert.Equal(30, copy.PolicyOverdueAlarmOffsetMinutes);
			Assert.True(copy.ShouldOverrideOperatingSchedule);
			Assert.True(copy.Notifications.RequestorNotifications.NotifyOfPolicyPendingDue);
			Assert.False(copy.Notifications.AssignedTechnicianNotifications.NotifyOfNewWorkOrder);
			// Flags the source kept at their defaults come across as well, such as the requestor's
			// new-order notification and the unset expected-completion-overdue escalation.
			Assert.True(copy.Notifications.RequestorNotifications.NotifyOfNewWorkOrder);
			Assert.True(copy.Notifications.EscalateToTechnicianNotifications.NotifyOfStatusModified);
			Assert.True(copy.Escalations.ShouldEscalatePolicyOverdue);
			Assert.True(copy.Escalations.ShouldEscalateExpectedCompletionPendingDue);
			Assert.True(copy.Escalations.ShouldEscalatePolicyPendingDue);
			Assert.False(copy.Escalations.ShouldEscalateExpectedCompletionOverdue);
		}

		[Fact]
		public void LifecyclePolicyWithoutDefaults_RefusesRuleSettings()
		{
			// Without defaults there are no rules. Setters that need a rule or a notify action
			// throw KeyNotFoundException, while the resolution time still reads zero.
			WorkOrderLifecyclePolicy policy = new WorkOrderLifecyclePolicy(false);

			Assert.Empty(policy.Rules);
			Assert.Equal(TimeSpan.Zero, policy.RequiredTimeToResolution);
			Assert.Throws<KeyNotFoundException>(() => policy.PolicyOverdueAlarmOffsetDays = 1);
			Assert.Throws<KeyNotFoundException>(() => policy.Notifications.RequestorNotifications.NotifyOfNewWorkOrder = true);
		}

		// H4 Policy fields and skill routing

		[Fact]
		public void H4_PolicyFields_SnapshotReportsOnlyModifiedValues()
		{
			WorkOrder order = new WorkOrder { Type = new WorkOrderTypeInfo("Hardware"), Priority = new PriorityInfo("High") };
			order.Requestor.User = MakeUser(12, "Ann Lee");
			order.Requestor.Phone.Number = "555-0100";
			// The invoice exposes one line item at index 0, which writes into the order's own
			// fields.
			WorkOrderLineItem line = order.Invoice.LineItems[0];
			line.Hours = 2;
			line.Rate = 50;
			line.Location = new LocationInfo("HQ");
			line.Department = new DepartmentInfo("IT");
			order.AssignedTechnician = new TechnicianInfo("bob");
			order.ExpectedCompletionDate = new DateTime(2026, 5, 1, 10, 0, 0);

			// The policy fields take a snapshot of the order at construction, including whether
			// the order is new and unsaved and the order's runtime type.
			WorkOrderPolicyFields fields = new WorkOrderPolicyFields(order);

			Assert.True(fields.IsWorkOrderNewAndUnsaved);
			Assert.Equal("Ann Lee", fields.RequestorName);
			Assert.Equal(12, fields.RequestorUserId);
			Assert.Equal("555-0100", fields.RequestorPhoneNumber);
			Assert.Equal(2, fields.Hours);
			Assert.Equal("HQ", fields.Location.Name);
			Assert.Equal("Hardware", fields.Type.Name);
			Assert.Equal(order.CreatedDate, fields.CreatedDate);
			Assert.Equal(new DateTime(2026, 5, 1, 10, 0, 0), fields.ExpectedCompletionDate);
			Assert.Equal(typeof(WorkOrder), fields.WorkOrderType);
			Assert.Empty(fields.GetModifiedValues());

			// Hours 3 and asset id 9 differ from the snapshot. A priority with the same name
			// counts as unchanged, so only two entries appear.
			fields.Hours = 3;
			fields.Priority = new PriorityInfo("High");
			fields.AssetId = 9;
			Hashtable modified = fields.GetModifiedValues();
			Assert.Equal(2, modified.Count);
			Assert.Equal(3.0, modified["Hours"]);
			Assert.Equal(9, modified["AssetId"]);
			// The order keeps 2 hours, because writes to the policy fields do not reach the order.
			Assert.Equal(2, order.Invoice.LineItems[0].Hours);
			// BeginEdit makes the current values the new baseline, so nothing is reported as
			// modified afterwards.
			fields.BeginEdit();
			Assert.Empty(fields.GetModifiedValues());

			Assert.Throws<ArgumentNullException>(() => new WorkOrderPolicyFields(null));
		}

		[Fact]
		public void SetRequestorUserWithInvoiceInfo_KeepsATypedName()
		{
			User ann = MakeUser(12, "Ann Lee");
			WorkOrder order = new WorkOrder();
			order.Requestor.User = ann;
			WorkOrderPolicyFields fields = new WorkOrderPolicyFields(order);

			// A typed requestor name survives setting the same user with invoice info, and it is
			// the only modified value.
			fields.RequestorName = "Ann (desk 4)";
			fields.SetRequestorUserWithInvoiceInfo(UserWithInvoiceInfo.ConvertUserToUserWithInvoiceInfo(ann));
			Assert.Equal("Ann (desk 4)", fields.RequestorName);
			Hashtable modified = fields.GetModifiedValues();
			Assert.Single(modified);
			Assert.Equal("Ann (desk 4)", modified["RequestorName"]);
			// Setting null clears the user id but keeps the typed name.
			fields.SetRequestorUserWithInvoiceInfo(null);
			Assert.Equal("Ann (desk 4)", fields.RequestorName);
			Assert.Null(fields.RequestorUserId);

			// Once a different user is assigned, the name follows that user, so clearing the user
			// then clears the name as well.
			fields.RequestorUser = MakeUser(13, "Bo Li");
			Assert.Equal("Bo Li", fields.RequestorName);
			Assert.Equal(13, fields.RequestorUserId);
			fields.SetRequestorUserWithInvoiceInfo(null);
			Assert.Null(fields.RequestorName);
		}

		[Fact]
		public void SkillRouting_AppliesTheRoutedTechnician()
		{
			SkillRoutingPolicy routing = new SkillRoutingPolicy { Name = "Printers", TechnicianId = 4 };
			WorkOrder order = new WorkOrder { AssignedTechnician = new TechnicianInfo("bob") };
			// The routed technician differs from the assigned one, so the order cannot auto-apply
			// it.
			order.SetSkillRoutingPolicy(routing, new TechnicianInfo("carol"));
			WorkOrderPolicyFields fields = order.WorkOrderPolicyFields;

			Assert.Equal("Printers", order.SkillRoutingPolicyName);
			Assert.False(order.CanSkillRoutingAutoApply);
			Assert.Same(routing, fields.GetSkillRoutingPolicy());
			// Applying on the policy fields changes only the fields. They can then auto-apply, yet
			// the order keeps its technician.
			fields.ApplySkillRoutingTechnician();
			Assert.True(fields.CanSkillRoutingAutoApply);
			Assert.Equal("bob", order.AssignedTechnician.Name);

			order.AssignedDate = null;
			// Applying on the order replaces the technician and stamps AssignedDate, which was
			// cleared beforehand.
			order.ApplySkillRoutingTechnician();
			Assert.Equal("carol", order.AssignedTechnician.Name);
			Assert.NotNull(order.AssignedDate);
			Assert.True(order.CanSkillRoutingAutoApply);

			// Clearing the policy empties the name, and applying afterwards sets the assigned
			// technician to null.
			order.SetSkillRoutingPolicy(null, null);
			Assert.Equal(string.Empty, order.SkillRoutingPolicyName);
			order.ApplySkillRoutingTechnician();
			Assert.Null(order.AssignedTechnician);
		}

		[Theory]
		[InlineData(null, "bob", true)]
		[InlineData("", null, true)]
		[InlineData("bob", "bob", true)]
		[InlineData("carol", "bob", false)]
		[InlineData("carol", null, false)]
		public void CanSkillRoutingAutoApply_OnlyWithoutOrWithTheSameTechnician(string routed, string assigned, bool expected)
		{
			// Auto-apply is allowed when the routed technician is null or empty, or equals the
			// assigned one. A different routed technician can neither replace an assigned
			// technician nor fill an empty slot.
			Assert.Equal(expected, WorkOrder.CanSkillRoutingAutoApplyToWorkOrder(routed, assigned));
		}

		[Theory]
		[InlineData("ExpectedCompletionPendingDueAlarmDate")]
		[InlineData("ExpectedCompletionOverdueAlarmDate")]
		[InlineData("PolicyPendingDueAlarmDate")]
		[InlineData("PolicyOverdueAlarmDate")]
		public void AlarmDateSetThroughWrapper_RaisesItsOwnName(string property)
		{
			WorkOrder order = new WorkOrder();
			List<string> raised = new List<string>();
			order.PropertyChanged += (s, e) => raised.Add(e.PropertyName);
			WorkOrderPolicyFieldsWrapper wrapper = order.WorkOrderPolicyFieldsWrapper;
			DateTime due = new DateTime(2026, 6, 1, 9, 0, 0);

			// Each wrapper property is set by reflection. The order must raise exactly one
			// PropertyChanged with the same name and hold the date.
			typeof(WorkOrderPolicyFieldsWrapper).GetProperty(property).SetValue(wrapper, (DateTime?)due);

			Assert.Equal(new[] { property }, raised);
			Assert.Equal(due, typeof(WorkOrder).GetProperty(property).GetValue(order));
		}

		// H5 Work-order policies

		[Fact]
		public void H5_PolicySettings_AreKeptAsNamedProperties()
		{
			SkillRoutingPolicy policy = new SkillRoutingPolicy { Name = "HW" };
			policy.Location = new LocationInfo("HQ");
			policy.Department = new DepartmentInfo("IT");
			policy.User = new UserInfo("Ann Lee");
			policy.Priority = new PriorityInfo("High");
			policy.Type = new WorkOrderTypeInfo("Hardware");
			policy.SubType = new WorkOrderTypeInfo("Printer");
			policy.Category = new WorkOrderTypeInfo("Jam");
			policy.TechnicianId = 42;

			Assert.Equal(SkillRoutingPolicy.ContextName, policy.Context);
			Assert.True(policy.IsEnabled);
			// Settings are kept in Properties by name. Lookups hold their display text, and the
			// technician id is held as decimal text.
			Assert.Equal("HQ", policy.Properties[WorkOrderPolicy.LocationPropertyName].Value);
			Assert.Equal("Ann Lee", policy.Properties[WorkOrderPolicy.UserPropertyName].Value);
			Assert.Equal("Jam", policy.Properties[WorkOrderPolicy.CategoryPropertyName].Value);
			Assert.Equal("42", policy.Properties["TechnicianId"].Value);
			// Eight settings give eight properties, and seven of them become match-criteria
			// elements.
			Assert.Equal(8, policy.Properties.Count);
			Assert.Equal(7, policy.PolicyCriteria.MatchCriteriaElements.Count);

			policy.Priority = new PriorityInfo("Low");
			// Clearing a defined flag removes its property and nulls the value. Setting
			// IsUserDefined on a user that is already set keeps it. Dropping the location and the
			// technician id brings the count from 8 to 6.
			policy.IsLocationDefined = false;
			policy.IsUserDefined = true;
			policy.IsTechnicianDefined = false;
			Assert.Equal("Low", policy.Properties[WorkOrderPolicy.PriorityPropertyName].Value);
			Assert.Null(policy.Location);
			Assert.Null(policy.Properties[WorkOrderPolicy.LocationPropertyName]);
			Assert.Equal("Ann Lee", policy.User.FullName);
			Assert.Null(policy.TechnicianId);
			Assert.Equal(6, policy.Properties.Count);

			// A technician id whose text is not a number reads as null and as undefined.
			policy.Properties.SetPropertyValue("TechnicianId", "not a number");
			Assert.Null(policy.TechnicianId);
			Assert.False(policy.IsTechnicianDefined);
		}

		[Fact]
		public void EmailRequestPolicy_KeepsCriteriaAndActionsAndCopies()
		{
			EmailRequestPolicy policy = new EmailRequestPolicy { Name = "Help desk" };
			policy.ToAddress = new EmailMonitorAddressInfo("help@example.com", "Help");
			policy.Subject = "Printer";
			policy.Requestor = new UserInfo("Ann Lee");
			policy.RequestorDepartment = new DepartmentInfo("IT");
			policy.RequestorLocation = new LocationInfo("HQ");
			policy.SendAutoResponse = true;
			policy.AssignedTechnicianId = 7;
			policy.TemplateId = 9;

			Assert.Equal(EmailRequestPolicy.ContextName, policy.Context);
			Assert.Equal("help@example.com", policy.Properties[EmailRequestPolicy.ToAddressPropertyName].Value);
			// Booleans are stored as lowercase true or false, and numbers as their text.
			Assert.Equal("true", policy.Properties[EmailRequestPolicy.SendAutoResponsePropertyName].Value);
			Assert.Equal("9", policy.Properties[EmailRequestPolicy.TemplateIdPropertyName].Value);
			Assert.False(policy.UseToAddressForNotifications);

			EmailRequestPolicy copy = new EmailRequestPolicy();
			// CopyTo fills the new policy from its argument, including the notification-address
			// flag stored as false.
			copy.CopyTo(policy);
			Assert.Equal("Help desk", copy.Name);
			Assert.Equal("help@example.com", copy.ToAddress.Email.Address);
			Assert.Equal("Printer", copy.Subject);
			Assert.Equal("Ann Lee", copy.Requestor.FullName);
			Assert.Equal("HQ", copy.RequestorLocation.Name);
			Assert.True(copy.SendAutoResponse);
			Assert.Equal(7, copy.AssignedTechnicianId);
			Assert.Equal(9, copy.TemplateId);
			Assert.Equal("false", copy.Properties[EmailRequestPolicy.UseToAddressForNotificationsPropertyName].Value);

			// With both ids at 0 the check reports false, and once the copy has id 4 the same
			// criteria count as a duplicate. Dropping the copy's subject makes the criteria
			// differ, and null never matches.
			Assert.False(policy.IsDuplicateMatchingCriteria(copy));
			Store.Set(copy, "_id", 4);
			Assert.True(policy.IsDuplicateMatchingCriteria(copy));
			copy.IsSubjectDefined = false;
			Assert.False(policy.IsDuplicateMatchingCriteria(copy));
			Assert.False(policy.IsDuplicateMatchingCriteria(null));
		}

		[Theory]
		[InlineData(0, null, false)]
		[InlineData(3, null, true)]
		[InlineData(3, "Printer", false)]
		public void IsDefaultPolicy_OnlyWhenSavedWithoutCriteria(int id, string subject, bool expected)
		{
			EmailRequestPolicy policy = Store.Set(new EmailRequestPolicy { Subject = subject, SendAutoResponse = true, TemplateId = 2 }, "_id", id);

			// A policy is the default only when it has a nonzero id and no subject. The
			// auto-response and template settings, set in every row, do not stop that.
			Assert.Equal(expected, policy.IsDefaultPolicy());
		}

		[Fact]
		public void WorkOrderPolicyCopyTo_CopiesCriteria()
		{
			WorkOrderPolicy source = new WorkOrderPolicy { Name = "HW", IsEnabled = false };
			source.Department = new DepartmentInfo("IT");
			source.User = new UserInfo("Ann Lee");
			source.Priority = new PriorityInfo("High");
			source.Type = new WorkOrderTypeInfo("Hardware");
			source.SubType = new WorkOrderTypeInfo("Printer");
			source.Category = new WorkOrderTypeInfo("Jam");
			source.Location = new LocationInfo("HQ");
			WorkOrderPolicy copy = new WorkOrderPolicy { Priority = new PriorityInfo("Low") };
			copy.Context = "Other";

			// CopyTo takes every value from the source. It overwrites the target's own priority,
			// and its context becomes null because the source's context is null.
			copy.CopyTo(source);

			Assert.Equal("HW", copy.Name);
			Assert.False(copy.IsEnabled);
			Assert.Null(copy.Context);
			Assert.Equal("IT", copy.Department.Name);
			Assert.Equal("Ann Lee", copy.User.FullName);
			Assert.Equal("High", copy.Priority.Name);
			Assert.Equal("Hardware", copy.Type.Name);
			Assert.Equal("Printer", copy.SubType.Name);
			Assert.Equal("Jam", copy.Category.Name);
			Assert.Equal("HQ", copy.Location.Name);

			// Copying from a policy that has only a name clears every criterion on the target.
			copy.CopyTo(new WorkOrderPolicy { Name = "All" });
			Assert.False(copy.IsPriorityDefined);
			Assert.False(copy.IsLocationDefined);
			Assert.Null(copy.Category);
		}

		// H6 Invoice and requestor

		[Fact]
		public void H6_InvoiceAndRequestor_WriteTheWorkOrdersOwnFields()
		{
			WorkOrder order = new WorkOrder();
			WorkOrderLineItem line = order.Invoice.LineItems[0];
			User ann = MakeUser(12, "Ann Lee", "ann@example.com");

			line.Hours = 1.5;
			line.Rate = 40;
			line.Charge = 60;
			line.Location = new LocationInfo("HQ");
			line.Department = new DepartmentInfo("IT");
			line.DepartmentNumber = new DepartmentNumberInfo("100");
			// A requestor with a user takes the name and id from that user, and the line item's
			// values show through the wrapper.
			order.Requestor.User = ann;

			Assert.Single(order.Invoice.LineItems);
			Assert.Same(order.Invoice, order.Invoice);
			WorkOrderPolicyFieldsWrapper wrapper = order.WorkOrderPolicyFieldsWrapper;
			Assert.Equal(1.5, wrapper.Hours);
			Assert.Equal(40, wrapper.Rate);
			Assert.Equal("HQ", wrapper.Location.Name);
			Assert.Equal("100", wrapper.DepartmentNumber.Number);
			// OriginalHours stays null because nothing was written to the original-hours field.
			Assert.Null(line.OriginalHours);
			Assert.Equal("Ann Lee", order.Requestor.Name);
			Assert.Equal(12, order.Requestor.Id);
			Assert.Equal(12, wrapper.RequestorUserId);
			Assert.Equal("Ann Lee", new WorkOrderPolicyFields(order).RequestorName);
			string address;
			Assert.True(order.Requestor.TryGetEmailAddress(out address));
			Assert.Equal("ann@example.com", address);

			// A department with an empty name reads back as null through the wrapper, as do the
			// cleared department number and location.
			line.Department = new DepartmentInfo("");
			line.DepartmentNumber = null;
			line.Location = null;
			Assert.Null(wrapper.Department);
			Assert.Null(wrapper.DepartmentNumber);
			Assert.Null(wrapper.Location);
		}

		[Theory]
		[InlineData("ann@example.com", "reply@example.com", "ann@example.com")]
		[InlineData(null, "reply@example.com", "reply@example.com")]
		[InlineData("", "", null)]
		public void TryGetEmailAddress_UsersElseReplyBack(string userAddress, string replyBack, string expected)
		{
			WorkOrder order = new WorkOrder();
			order.Requestor.User = MakeUser(12, "Ann Lee", userAddress);
			order.Requestor.ReplyBack.Address = replyBack;

			BrariVan.Core.BOM.Notification.ToAddress to;
			// The user's address comes first, and the reply-back address is used only when the
			// user has none. With both empty, the call returns false and gives null. The display
			// name comes from the requestor.
			Assert.Equal(expected != null, order.Requestor.TryGetEmailAddress(out to));
			Assert.Equal(expected, to == null ? null : to.Address);
			if (to != null)
				Assert.Equal("Ann Lee", to.DisplayName);
		}

		[Fact]
		public void ClearingRequestorUser_KeepsTypedDetails()
		{
			WorkOrder order = new WorkOrder();
			User ann = MakeUser(12, "Ann Lee");

			order.Requestor.User = ann;
			order.Requestor.Name = "Ann at reception";
			// Clearing the user after a different name was typed keeps that name but drops the id.
			order.Requestor.User = null;
			Assert.Equal("Ann at reception", order.Requestor.Name);
			Assert.Null(order.Requestor.Id);

			order.Requestor.User = ann;
			// Clearing the user while the name still equals the user's name clears the name too.
			order.Requestor.User = null;
			Assert.Null(order.Requestor.Name);

			order.Requestor.Id = 5;
			// An id set by hand is cleared when the user is cleared.
			order.Requestor.User = null;
			Assert.Null(order.Requestor.Id);
		}

		[Fact]
		public void TemplateLineItem_MapsTemplateFieldsButNoRate()
		{
			WorkOrderTemplate template = new WorkOrderTemplate();
			WorkOrderLineItem line = template.Invoice.LineItems[0];
			// The original hours come from the template's _originalHours field.
			Store.Set(template, "_originalHours", (double?)1.5);

			line.Hours = 2;
			line.Charge = 80;

			// A template's line item is a TemplateLineItem with hours and charge but no rate.
			// Reading or writing the rate throws NotSupportedException, and it has no original
			// rate or charge.
			Assert.IsType<TemplateLineItem>(line);
			Assert.Equal(2, line.Hours);
			Assert.Equal(80, line.Charge);
			Assert.Equal(1.5, line.OriginalHours);
			Assert.Null(line.OriginalRate);
			Assert.Null(line.OriginalCharge);
			Assert.Throws<NotSupportedException>(() => line.Rate);
			Assert.Throws<NotSupportedException>(() => line.Rate = 5);
		}

		// H7 Recurring work orders

		[Fact]
		public void H7_FrequencyType_ResetsDependentValues()
		{
			WorkOrderSchedule schedule = new WorkOrderSchedule { Interval = 3, StartTime = "08:30", EndTime = "17:00", ObeyOperatingHours = true };
			schedule.StartDate = new DateTime(2026, 3, 2, 9, 45, 0);
			List<string> raised = new List<string>();
			schedule.PropertyChanged += (s, e) => raised.Add(e.PropertyName);

			// Setting Hourly raises no change event but still cuts the start date to midnight.
			schedule.FrequencyType = WorkOrderScheduleFrequencyType.Hourly;
			Assert.Empty(raised);
			Assert.Equal(new DateTime(2026, 3, 2), schedule.StartDate);

			// Weekly resets the interval to 1 and the start time to 00:00, clears the end time and
			// turns operating hours off. The last event raised is Frequency.
			schedule.FrequencyType = WorkOrderScheduleFrequencyType.Weekly;
			Assert.Equal("Weekly", schedule.Frequency);
			Assert.Equal(1, schedule.Interval);
			Assert.Equal("00:00", schedule.StartTime);
			Assert.Null(schedule.EndTime);
			Assert.False(schedule.ObeyOperatingHours);
			Assert.Equal("Frequency", raised[raised.Count - 1]);

			// Back on Hourly the end time becomes 23:59, so merging it with the start date gives
			// that day at 23:59.
			schedule.FrequencyType = WorkOrderScheduleFrequencyType.Hourly;
			Assert.Equal("23:59", schedule.EndTime);
			Assert.Equal(new DateTime(2026, 3, 2, 23, 59, 0), WorkOrderSchedule.MergeDateAndTime(schedule.StartDate.Value, schedule.EndTime));
		}

		[Theory]
		[InlineData(WorkOrderScheduleFrequencyType.Daily, null, true)]
		[InlineData(WorkOrderScheduleFrequencyType.Weekly, null, false)]
		[InlineData(WorkOrderScheduleFrequencyType.Monthly, null, false)]
		public void FrequencyType_EndTimeAndOperatingHoursPerFrequency(WorkOrderScheduleFrequencyType frequency, string endTime, bool obey)
		{
			WorkOrderSchedule schedule = new WorkOrderSchedule { Interval = 2, StartTime = "10:00", ObeyOperatingHours = true };

			// Every frequency resets the interval and start time. Obeying operating hours survives
			// only for Daily, and none of these sets an end time.
			schedule.FrequencyType = frequency;

			Assert.Equal(frequency, schedule.FrequencyType);
			Assert.Equal(1, schedule.Interval);
			Assert.Equal("00:00", schedule.StartTime);
			Assert.Equal(endTime, schedule.EndTime);
			Assert.Equal(obey, schedule.ObeyOperatingHours);
		}

		[Theory]
		[InlineData("13:45", 13, 45)]
		[InlineData("00:00", 0, 0)]
		[InlineData(null, 0, 0)]
		public void MergeDateAndTime_TakesTheDateAndTheTime(string time, int hour, int minute)
		{
			// The date comes from the first argument and the hour and minute from the HH:mm text.
			// The seconds are dropped, and a null time means midnight.
			Assert.Equal(new DateTime(2026, 3, 2, hour, minute, 0), WorkOrderSchedule.MergeDateAndTime(new DateTime(2026, 3, 2, 9, 30, 15), time));
		}

		[Fact]
		public void Schedule_KeepsAnEmptyStartDate_RefusesABadTime()
		{
			WorkOrderSchedule schedule = new WorkOrderSchedule { StartDate = null };

			// A null start date stays null when the frequency changes, while unparsable time text
			// throws FormatException.
			schedule.FrequencyType = WorkOrderScheduleFrequencyType.Daily;
			Assert.Equal(WorkOrderScheduleFrequencyType.Daily, schedule.FrequencyType);
			Assert.Null(schedule.StartDate);
			Assert.Throws<FormatException>(() => WorkOrderSchedule.MergeDateAndTime(DateTime.Today, "quarter past"));
		}

		// H8 Work-order types and statuses

		[Fact]
		public void H8_WorkOrderType_RoutesOneTechnicianAndKeepsRefinements()
		{
			WorkOrderType hardware = new WorkOrderType { Name = "Hardware" };
			WorkOrderType printer = new WorkOrderType { Name = "Printer" }, monitor = new WorkOrderType { Name = "Monitor" };

			// DefaultRouting holds at most one technician, so a second Add throws and the first
			// stays.
			hardware.DefaultRouting.Add(new TechnicianInfo("bob"));
			hardware.Refinements.Add(printer);
			hardware.Refinements.Add(monitor);

			Assert.Equal("bob", hardware.DefaultRouting[0].Name);
			Assert.Throws<CollectionCapacityExceededException>(() => hardware.DefaultRouting.Add(new TechnicianInfo("carol")));
			Assert.Single(hardware.DefaultRouting);
			Assert.Same(hardware, printer.Parent);
			WorkOrderType found;
			// Refinements set the parent. TryGet is case-sensitive and gives null on a miss, and
			// Remove clears the parent.
			Assert.True(hardware.Refinements.TryGet("Monitor", out found));
			Assert.Same(monitor, found);
			Assert.False(hardware.Refinements.TryGet("monitor", out found));
			Assert.Null(found);
			hardware.Refinements.Remove(printer);
			Assert.Null(printer.Parent);

			// A specialist loaded into the backing field shows as the single routing entry.
			WorkOrderType software = Store.Set(new WorkOrderType { Name = "Software" }, "_specialist", "eve");
			Assert.Equal("eve", software.DefaultRouting[0].Name);
			// Assigning another type's routing gives this type the same technician, and assigning
			// a collection to itself keeps it.
			hardware.DefaultRouting = software.DefaultRouting;
			Assert.Equal("eve", hardware.DefaultRouting[0].Name);
			hardware.DefaultRouting = hardware.DefaultRouting;
			Assert.Equal("eve", hardware.DefaultRouting[0].Name);
			// Removing a technician that is not present returns false and leaves the field.
			// Removing the present one empties the routing.
			Assert.False(hardware.DefaultRouting.Remove(new TechnicianInfo("zed")));
			Assert.Equal("eve", Store.Get(hardware, "_specialist"));
			Assert.True(hardware.DefaultRouting.Remove(hardware.DefaultRouting[0]));
			Assert.Empty(hardware.DefaultRouting);
		}

		[Fact]
		public void DefaultRoutingCleared_BeforeFirstRead_StaysEmpty()
		{
			WorkOrderType loaded = Store.Set(new WorkOrderType(), "_specialist", "eve");

			// Setting the routing to null before its first read drops the loaded specialist.
			loaded.DefaultRouting = null;

			Assert.Empty(loaded.DefaultRouting);
		}

		[Theory]
		[InlineData(0, -1, WorkOrderSystemStatus.New)]
		[InlineData(1, -1, WorkOrderSystemStatus.Open)]
		[InlineData(2, -1, WorkOrderSystemStatus.Closed)]
		[InlineData(15, 2, WorkOrderSystemStatus.Closed)]
		[InlineData(16, 1, WorkOrderSystemStatus.Open)]
		public void SystemStatus_IsTheTopStatusOrTheParents(int id, int parentId, WorkOrderSystemStatus expected)
		{
			// Ids 0, 1 and 2 are the top statuses New, Open and Closed. A child takes its parent's
			// system status whatever its own id is, and only Closed makes an order closed.
			WorkOrderStatus parent = parentId < 0 ? null : MakeStatus(parentId, "Parent");
			WorkOrderStatus status = MakeStatus(id, "Status", parent);

			Assert.Equal(expected, status.SystemStatus);
			Assert.Equal(expected == WorkOrderSystemStatus.Closed, new WorkOrder { Status = status }.IsClosed);
		}

		// H9 Lifecycle monitoring

		[Fact]
		public void H9_LifecycleState_FlagsWhatHappenedSinceLastMonitor()
		{
			DateTime utcNow = DateTime.UtcNow;
			WorkOrderLifecycleState state = new WorkOrderLifecycleState();
			// The backing fields hold UTC times. With no last-monitor date, every past event
			// counts as since the last monitor.
			Store.Set(state, "_createdDate", (DateTime?)utcNow.AddHours(-5));
			Store.Set(state, "_assignedDate", (DateTime?)utcNow.AddHours(-3));
			Store.Set(state, "_lastModifiedDate", (DateTime?)utcNow.AddHours(-1));
			Store.Set(state, "_expectedCompletionOverdueAlarmDate", (DateTime?)utcNow.AddMinutes(-30));
			Store.Set(state, "_policyOverdueAlarmDate", (DateTime?)utcNow.AddHours(2));
			Store.Set(state, "_status", MakeStatus(1, "Open"));

			Assert.True(state.IsCreatedSinceLastMonitor);
			Assert.True(state.IsAssignedSinceLastMonitor);
			// The monitor date is 2 hours ago. Creation 5 hours ago and assignment 3 hours ago
			// fall before it, while the modification 1 hour ago and the overdue alarm 30 minutes
			// ago fall after it. The policy alarm lies 2 hours ahead and does not count.
			state.LastMonitoredDate = DateTime.Now.AddHours(-2);

			Assert.False(state.IsCreatedSinceLastMonitor);
			Assert.False(state.IsAssignedSinceLastMonitor);
			Assert.True(state.IsModifiedSinceLastMonitor);
			Assert.True(state.IsExpectedCompletionOverdueAlarmSinceLastMonitor);
			Assert.False(state.IsPolicyOverdueAlarmSinceLastMonitor);
			Assert.False(state.IsStatusModifiedSinceLastMonitor);
			Assert.True(state.IsModified);
			Assert.False(state.IsStatusModified);
			Assert.False(state.IsCompleted);

			// An event's time is given as local time and stored in _dateTime converted to UTC.
			// Adding the event to the state parents it, and both the getter and the setter convert
			// between the two.
			WorkOrderEvent escalation = new WorkOrderEvent(WorkOrderEventType.AutoEscalation, new DateTime(2026, 1, 2, 3, 4, 5));
			state.WorkOrderEvents.Add(escalation);
			Assert.Same(state, escalation.Parent);
			Assert.Equal(new DateTime(2026, 1, 2, 3, 4, 5), escalation.DateTime);
			Assert.Equal(new DateTime(2026, 1, 2, 3, 4, 5).ToUniversalTime(), Store.Get(escalation, "_dateTime"));
			escalation.DateTime = new DateTime(2026, 2, 2, 3, 4, 5);
			Assert.Equal(new DateTime(2026, 2, 2, 3, 4, 5), escalation.DateTime);
			Assert.Equal(new DateTime(2026, 2, 2, 3, 4, 5).ToUniversalTime(), Store.Get(escalation, "_dateTime"));
		}

		[Theory]
		[InlineData(null, null, false)]
		[InlineData(1.0, null, false)]
		[InlineData(-1.0, null, true)]
		[InlineData(-3.0, -2.0, false)]
		[InlineData(-1.0, -2.0, true)]
		public void IsSinceLastMonitor_PastDatesAfterTheLastMonitor(double? hoursFromNow, double? monitoredHoursFromNow, bool expected)
		{
			WorkOrderLifecycleState state = new WorkOrderLifecycleState();
			if (monitoredHoursFromNow.HasValue)
				state.LastMonitoredDate = DateTime.Now.AddHours(monitoredHoursFromNow.Value);

			DateTime? stored = hoursFromNow.HasValue ? DateTime.UtcNow.AddHours(hoursFromNow.Value) : (DateTime?)null;

			// Null never counts, and neither does a future date. A past date counts when there is
			// no monitor date, and otherwise only when it is later: 3 hours ago against a monitor
			// 2 hours ago is false, while 1 hour ago is true.
			Assert.Equal(expected, state.IsSinceLastMonitor(stored));
		}

		// H10 Copy work orders and templates

		[Fact]
		public void H10_Clone_GivesAnIndependentCopyOfItsOwnType()
		{
			Incident incident = Store.Set(new Incident { Summary = "Printer" }, "_id", 42);
			incident.Invoice.LineItems[0].Hours = 2;
			incident.Invoice.LineItems[0].Location = new LocationInfo("HQ");
			incident.Requestor.Name = "Ann";
			incident.Requestor.Phone.Number = "555";
			incident.Requestor.ReplyBack.Address = "ann@example.com";
			incident.AddNote(new IssueDescriptionWorkOrderNote("ann") { Text = "jam" });
			incident.AddNote(new ResolutionWorkOrderNote("bob") { Text = "fixed" });
			incident.SetSkillRoutingPolicy(new SkillRoutingPolicy { Name = "Route" }, new TechnicianInfo("bob"));
			ServiceLevelAgreement sla = new ServiceLevelAgreement();
			incident.ServiceLevelAgreement = sla;
			incident.SLAName = "Gold";
			incident.PolicyId = 5;
			DateTime due = new DateTime(2024, 5, 6, 10, 0, 0, DateTimeKind.Local);
			incident.PolicyDueDate = due;
			incident.NotificationFromAddress = "desk@example.com";

			// Clone keeps the id and shares the same agreement object, while it copies the
			// invoice, the requestor, the notes and the routing policy name.
			Incident copy = (Incident)incident.Clone();
			Assert.Same(sla, copy.ServiceLevelAgreement);
			Assert.Equal("Gold", copy.SLAName);
			Assert.Equal(5, copy.PolicyId);
			Assert.Equal(due, copy.PolicyDueDate);
			Assert.Equal("desk@example.com", copy.NotificationFromAddress);

			Assert.Equal(42, copy.Id);
			Assert.Equal("Printer", copy.Summary);
			Assert.Equal(2, Assert.Single(copy.Invoice.LineItems).Hours);
			Assert.Equal("HQ", copy.Invoice.LineItems[0].Location.Name);
			Assert.Equal("555", copy.Requestor.Phone.Number);
			Assert.Equal("ann@example.com", copy.Requestor.ReplyBack.Address);
			Assert.Single(copy.IssueDescriptionNotes);
			Assert.Single(copy.ResolutionNotes);
			Assert.Equal(incident.Description, copy.Description);
			Assert.Equal("Route", copy.SkillRoutingPolicyName);

			// Changes to the copy's line item, requestor contacts and notes do not reach the
			// original, and the copy's wrapper reads the copy's own requestor phone.
			copy.Invoice.LineItems[0].Hours = 9;
			copy.Requestor.Phone.Number = "999";
			copy.Requestor.ReplyBack.Address = "other@example.com";
			copy.AddNote(new TechnicianWorkOrderNote("bob") { Text = "roller" });
			Assert.Equal(2, incident.Invoice.LineItems[0].Hours);
			Assert.Equal("555", incident.Requestor.Phone.Number);
			Assert.Equal("ann@example.com", incident.Requestor.ReplyBack.Address);
			Assert.Empty(incident.TechnicianNotes);
			Assert.Equal("999", copy.WorkOrderPolicyFieldsWrapper.RequestorPhoneNumber);
		}

		[Fact]
		public void ShallowCloneWithClearedId_SharesInvoiceAndNotes()
		{
			Incident incident = Store.Set(new Incident(), "_id", 42);
			incident.AddNote(new IssueDescriptionWorkOrderNote("ann") { Text = "jam" });
			Store.Set(incident.IssueDescriptionNotes[0], "_id", 100);
			incident.Invoice.LineItems[0].Hours = 2;

			// Clone(false, true) clears the id and identifier and makes the order new and unsaved,
			// yet it shares the invoice and the notes. Hours written through this copy change the
			// original, and the note keeps id 100.
			Incident copy = (Incident)incident.Clone(false, true);
			// The deep clone with ids cleared keeps its own hours, clears note ids and gives its
			// note the clone as parent.
			Incident deep = (Incident)incident.Clone(true, true);

			Assert.Equal(0, copy.Id);
			Assert.Equal(0, copy.Identifier);
			Assert.True(copy.IsWorkOrderNewAndUnsaved);
			copy.Invoice.LineItems[0].Hours = 7;
			Assert.Equal(7, incident.Invoice.LineItems[0].Hours);
			Assert.Equal(100, copy.IssueDescriptionNotes[0].Id);
			Assert.Equal(2, deep.Invoice.LineItems[0].Hours);
			Assert.Equal(0, deep.IssueDescriptionNotes[0].Id);
			Assert.Same(deep, deep.IssueDescriptionNotes[0].Parent);
			Assert.Single(deep.IssueDescriptionAndTechnicianNotes);
		}

		[Fact]
		public void AssignmentClone_IsAnAssignment()
		{
			Assignment assignment = Store.Set(new Assignment { Summary = "Replace toner", ParentIncidentId = 42 }, "_id", 7);

			// Cloning an assignment with ids cleared still gives an Assignment that keeps its
			// summary.
			object copy = assignment.Clone(true, true);

			Assignment cloned = Assert.IsType<Assignment>(copy);
			Assert.Equal(0, cloned.Id);
			Assert.Equal("Replace toner", cloned.Summary);
		}

		[Fact]
		public void TemplateClone_CopiesTemplateFieldsIntoItsOwnType()
		{
			IncidentTemplate template = Store.Set(new IncidentTemplate { TemplateName = "Printer jam", Summary = "Jam" }, "_id", 3);
			template.Type = new WorkOrderTypeInfo("Hardware");
			template.Priority = new PriorityInfo("High");
			template.AssignedTechnician = new TechnicianInfo("bob");
			template.Status = MakeStatus(1, "Open");
			template.NotificationCcAddress = "desk@example.com";

			// Cloning through the WorkOrder type still gives an IncidentTemplate with the id kept.
			// Clearing ids keeps all the template fields.
			WorkOrderTemplate kept = (WorkOrderTemplate)((WorkOrder)template).Clone();
			WorkOrderTemplate cleared = (WorkOrderTemplate)template.Clone(true, true);

			Assert.IsType<IncidentTemplate>(kept);
			Assert.Equal(3, kept.Id);
			Assert.IsType<IncidentTemplate>(cleared);
			Assert.Equal(0, cleared.Id);
			Assert.Equal("Printer jam", cleared.TemplateName);
			Assert.Equal("Jam", cleared.Summary);
			Assert.Equal("Hardware", cleared.Type.Name);
			Assert.Equal("High", cleared.Priority.Name);
			Assert.Equal("bob", cleared.AssignedTechnician.Name);
			Assert.Equal("Open", cleared.Status.Name);
			Assert.Equal("desk@example.com", cleared.NotificationCcAddress);
			Assert.IsType<AssignmentTemplate>(new AssignmentTemplate().Clone());

			IncidentTemplateInfo info = new IncidentTemplateInfo("Jam");
			List<string> changed = new List<string>();
			info.PropertyChanged += (s, e) => changed.Add(e.PropertyName);
			// Setting LockedBy raises one event with its own name, and a clone keeps the lock
			// holder.
			info.LockedBy = "bob";
			Assert.Equal(new[] { "LockedBy" }, changed);
			Assert.Equal("bob", ((IncidentTemplateInfo)info.Clone(true, false)).LockedBy);
		}
	}
}
