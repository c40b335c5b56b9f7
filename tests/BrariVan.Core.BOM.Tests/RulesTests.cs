/*
 * Tests for rule policy matching. A policy property left unset acts as a wildcard.
 * PolicyQuery.FindPolicies returns the matching policies in collection order, and TryGetPolicy
 * takes the first of them. MatchingOrdinal sets one bit per unset element, and a
 * duplicate-criteria query finds policies with the same definition. The last tests cover the
 * name-keyed collections of policy properties, rules and actions. Names joins results in order, so
 * asserts check ordering too.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using BrariVan.Core.BOM.Administration;
using BrariVan.Core.BOM.HelpDesk;
using BrariVan.Core.BOM.Rules;
using Xunit;

namespace BrariVan.Core.BOM.Tests
{
	public class RulesTests
	{
		/// <summary>
		/// Minimal policy that returns whatever criteria it was given, so MatchingOrdinal can be
		/// checked on element lists of any length.
		/// </summary>
		class CriteriaPolicy : RulesPolicy
		{
			readonly PolicyCriteria _criteria;
			public CriteriaPolicy(PolicyCriteria criteria) { _criteria = criteria; }
			public override PolicyCriteria PolicyCriteria { get { return _criteria; } }
		}

		/// <summary>
		/// A null argument leaves that property unset, which the tests treat as a wildcard.
		/// </summary>
		static WorkOrderPolicy WorkOrderRule(string name, string priority, string category, string department, string user)
		{
			WorkOrderPolicy policy = new WorkOrderPolicy { Name = name };
			if (priority != null) policy.Priority = new PriorityInfo(priority);
			if (category != null) policy.Category = new WorkOrderTypeInfo(category);
			if (department != null) policy.Department = new DepartmentInfo(department);
			if (user != null) policy.User = new UserInfo(user);
			return policy;
		}

		/// <summary>
		/// The id is set through the private field; the duplicate test below expects a policy with
		/// the same id not to count as a duplicate.
		/// </summary>
		static EmailRequestPolicy EmailRule(int id, string subject, string toAddress, string department)
		{
			EmailRequestPolicy policy = new EmailRequestPolicy { Subject = subject, Name = "E" + id };
			Store.Set(policy, "_id", id);
			if (toAddress != null) policy.ToAddress = new EmailMonitorAddressInfo(toAddress);
			if (department != null) policy.RequestorDepartment = new DepartmentInfo(department);
			return policy;
		}

		/// <summary>
		/// Location is given no value and the requestor is fixed to Dana; the other three elements
		/// carry the caller's department, subject and recipient list.
		/// </summary>
		static PolicyQuery EmailQuery(string department, string subject, string toAddresses)
		{
			return new PolicyQuery(new List<MatchCriteriaElement> {
				new ExactMatchCriteriaElement(EmailRequestPolicy.RequestorLocationPropertyName),
				new ExactMatchCriteriaElement(EmailRequestPolicy.RequestorDepartmentPropertyName, true, department),
				new ExactMatchCriteriaElement(EmailRequestPolicy.RequestorPropertyName, true, "Dana"),
				new RegExMatchCriteriaElement(EmailRequestPolicy.SubjectPropertyName, true, subject),
				new EmailAddressMatchCriteriaElement(EmailRequestPolicy.ToAddressPropertyName, true, toAddresses) });
		}

		static string Names(RulesPolicyCollection policies)
		{
			List<string> names = new List<string>();
			foreach (RulesPolicy policy in policies)
				names.Add(policy.Name);
			return string.Join(",", names);
		}

		[Fact]
		public void R1_FindPolicies_WorkOrderQueryAgainstWorkOrderPolicies()
		{
			RulesPolicyCollection policies = new RulesPolicyCollection {
				WorkOrderRule("Any", null, null, null, null),
				WorkOrderRule("Hardware", null, "Hardware", null, null),
				WorkOrderRule("Software", null, "Software", null, null),
				WorkOrderRule("HighHardware", "High", "Hardware", null, null),
				WorkOrderRule("Sales", null, null, "Sales", null),
				WorkOrderRule("Dana", null, null, null, "Dana Lee") };
			Incident workOrder = new Incident { Priority = new PriorityInfo("High"), Category = new WorkOrderTypeInfo("Hardware") };
			workOrder.Requestor.User = ChangeManagementTests.MakeUser(5, "Dana Lee");

			PolicyQuery query = workOrder.PolicyQuery;
			Assert.Equal("Any,Hardware,HighHardware,Dana", Names(query.FindPolicies(policies)));

			RulesPolicy found;
			Assert.True(query.TryGetPolicy(policies, out found));
			Assert.Equal("Any", found.Name);
			// Sorting by MatchingOrdinal ascending puts the most specific rule first. Dana clears
			// one high bit (63), HighHardware two low bits (124), Hardware one (125), and Any none
			// (127).
			policies.ApplySort(RulesPolicy.MatchingOrdinalPropertyName, ListSortDirection.Ascending);
			Assert.True(query.TryGetPolicy(policies, out found));
			Assert.Equal("Dana", found.Name);

			// The collection is still sorted from above, so Sales (95) comes back ahead of Any
			// (127).
			Assert.Equal("Sales,Any", Names(WorkOrder.CreatePolicyQuery(null, "Sales", null, null, null, "", null).FindPolicies(policies)));
			Assert.False(WorkOrder.CreatePolicyQuery(null, null, null, null, null, "Network", null).TryGetPolicy(new RulesPolicyCollection { WorkOrderRule("Hardware", null, "Hardware", null, null) }, out found));
			Assert.Null(found);
		}

		[Fact]
		public void FindPolicies_EmailRequestPolicies_RegexAndAddressElements()
		{
			RulesPolicyCollection policies = new RulesPolicyCollection {
				EmailRule(1, "^printer", "help@corp.com", "IT"),
				EmailRule(2, "^scanner", null, null),
				EmailRule(3, null, "sales@corp.com", null),
				EmailRule(4, null, null, null),
				EmailRule(5, null, null, "HR") };

			Assert.Equal("E1,E4", Names(EmailQuery("IT", "Printer on floor 2 jammed", "not an address;HELP@corp.com").FindPolicies(policies)));
			// The display-name form still matches E3's address, while E1 is excluded because its
			// subject pattern fails on toner.
			Assert.Equal("E3,E4", Names(EmailQuery("IT", "toner", "Sales <sales@corp.com>").FindPolicies(policies)));
			Assert.Equal("E2,E4,E5", Names(EmailQuery("HR", "scanner", null).FindPolicies(policies)));
			Assert.Equal("E4", Names(EmailQuery(null, null, "help@corp.com").FindPolicies(policies)));

			RulesPolicy found;
			Assert.False(EmailQuery("IT", "x", "a@b.c").TryGetPolicy(new RulesPolicyCollection { policies[0], policies[1] }, out found));
			Assert.Null(found);
			// An element rejects a null policy, and a regex element rejects an empty name.
			Assert.Throws<ArgumentNullException>(() => new ExactMatchCriteriaElement("Type").IsMatch(null));
			Assert.Throws<ArgumentException>(() => new RegExMatchCriteriaElement(""));
		}

		[Fact]
		public void R2_DuplicateCriteriaPolicyQuery_FindsPoliciesWithTheSameDefinition()
		{
			EmailRequestPolicy policy = EmailRule(1, "^printer", "help@corp.com", "IT");
			RulesPolicyCollection others = new RulesPolicyCollection {
				EmailRule(2, "^printer", "HELP@corp.com", "IT"),
				EmailRule(3, "^Printer", "help@corp.com", "IT"),
				EmailRule(4, "^printer", "help@corp.com", null),
				EmailRule(5, "^printer", "sales@corp.com", "IT"),
				EmailRule(6, "printer", "help@corp.com", "IT") };

			Assert.Equal("E2", Names(policy.PolicyCriteria.DuplicateCriteriaPolicyQuery.FindPolicies(others)));
			Assert.True(policy.PolicyCriteria.DuplicateCriteriaPolicyQuery.IsDuplicateCriteriaQuery);
			// An all-wildcard policy is duplicated by another all-wildcard one, not by a policy
			// with values.
			Assert.Equal("E4", Names(EmailRule(7, null, null, null).PolicyCriteria.DuplicateCriteriaPolicyQuery.FindPolicies(new RulesPolicyCollection { EmailRule(4, null, null, null), others[0] })));

			RulesPolicyCollection workOrderRules = new RulesPolicyCollection { WorkOrderRule("A", "High", null, null, null), WorkOrderRule("B", "High", "Hardware", null, null), WorkOrderRule("C", "Low", null, null, null) };
			// B also sets a category, so only A has X's exact definition.
			Assert.Equal("A", Names(WorkOrderRule("X", "High", null, null, null).PolicyCriteria.DuplicateCriteriaPolicyQuery.FindPolicies(workOrderRules)));
		}

		[Theory]
		[InlineData(2, "^printer", "help@corp.com", "IT", true)]
		[InlineData(1, "^printer", "help@corp.com", "IT", false)]
		[InlineData(2, "^scanner", "help@corp.com", "IT", false)]
		[InlineData(2, "^printer", "other@corp.com", "IT", false)]
		[InlineData(2, "^printer", "help@corp.com", null, false)]
		public void IsDuplicateMatchingCriteria_AllCriteriaEqualOnAnotherPolicy(int id, string subject, string toAddress, string department, bool expected)
		{
			EmailRequestPolicy policy = EmailRule(1, "^printer", "help@corp.com", "IT");
			EmailRequestPolicy other = EmailRule(id, subject, toAddress, department);
			other.AssignedTechnicianId = 9;

			Assert.Equal(expected, policy.IsDuplicateMatchingCriteria(other));
			Assert.False(policy.IsDuplicateMatchingCriteria(null));
		}

		[Theory]
		[InlineData(null, null, null, null, 127)]
		[InlineData("High", null, null, null, 126)]
		[InlineData(null, "Hardware", null, null, 125)]
		[InlineData(null, null, "Sales", null, 95)]
		[InlineData("High", "Hardware", "Sales", "Dana", 28)]
		public void R3_MatchingOrdinal_OneBitPerWildcardElement(string priority, string category, string department, string user, int expected)
		{
			Assert.Equal(expected, WorkOrderRule("P", priority, category, department, user).MatchingOrdinal);
		}

		[Theory]
		[InlineData(31, true, 0x40000000)]
		[InlineData(32, true, int.MinValue)]
		[InlineData(32, false, 0)]
		public void MatchingOrdinal_UpToThirtyTwoElements(int count, bool lastIsWildcard, int expected)
		{
			List<MatchCriteriaElement> elements = new List<MatchCriteriaElement>();
			for (int i = 0; i < count; i++)
				elements.Add(new ExactMatchCriteriaElement("E" + i, i == count - 1 && lastIsWildcard, "v"));

			Assert.Equal(expected, new CriteriaPolicy(new PolicyCriteria(elements)).MatchingOrdinal);
			elements.Add(new ExactMatchCriteriaElement("E" + count));
			if (count == 32)
				Assert.Throws<Exception>(() => new CriteriaPolicy(new PolicyCriteria(elements)).MatchingOrdinal);
		}

		[Fact]
		public void R4_PolicyComponentProperties_GetTrySet()
		{
			WorkOrderPolicy policy = new WorkOrderPolicy();
			PolicyComponentPropertyCollection properties = policy.Properties;

			properties.SetPropertyValue("Color", "red");
			properties.SetPropertyValue("Size", null);
			properties.SetPropertyValue("Color", "blue");

			Assert.Equal(2, properties.Count);
			Assert.Equal("blue", properties.GetPropertyValue("Color"));
			Assert.Null(properties.GetPropertyValue("Size"));
			Assert.Same(policy, properties["Color"].Parent);
			Assert.Null(properties["color"]);
			string value;
			Assert.False(properties.TryGetPropertyValue("color", out value));
			Assert.Equal(string.Empty, value);
			PolicyComponentProperty property;
			Assert.True(properties.TryGetProperty("Size", out property));
			Assert.Throws<KeyNotFoundException>(() => properties.GetPropertyValue("Weight"));
			PolicyComponentProperty color = properties["Color"];
			properties.Remove(color);
			Assert.False(properties.TryGetProperty("Color", out property));
			Assert.Null(color.Parent);
		}

		[Fact]
		public void RulesAndActions_FindGetTryGet()
		{
			WorkOrderPolicy policy = new WorkOrderPolicy();
			Rule notify = new Rule("Notify"), escalate = new Rule("Escalate"), notifyAgain = new Rule("Notify");
			policy.Rules.Add(notify);
			policy.Rules.Add(escalate);
			policy.Rules.Add(notifyAgain);
			Rules.Action email = new Rules.Action("Email");
			notify.Actions.Add(email);
			notify.Actions.Add(new Rules.Action("Page"));

			Assert.Equal(2, policy.Rules.Find("Notify").Count);
			Assert.Same(notify, policy.Rules.Get("Notify"));
			Assert.Same(policy, escalate.Parent);
			Assert.True(policy.Rules.Contains("Escalate"));
			Assert.Empty(policy.Rules.Find("notify"));
			Rule rule;
			Assert.False(policy.Rules.TryGet("Close", out rule));
			Assert.Null(rule);
			Assert.Throws<KeyNotFoundException>(() => policy.Rules.Get("Close"));

			Assert.Same(email, notify.Actions.Get("Email"));
			Assert.Same(notify, email.Parent);
			Assert.Single(notify.Actions.Find("Page"));
			Rules.Action action;
			Assert.False(notify.Actions.TryGet("Fax", out action));
			Assert.Throws<KeyNotFoundException>(() => notify.Actions.Get("Fax"));
			Assert.Equal(3, policy.Rules.Count);
		}
	}
}
