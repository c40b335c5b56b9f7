/*
 * Holds the settings of a change-management approval policy as named string entries in the
 * Properties collection inherited through WorkOrderPolicy, not in fields of its own. Each getter
 * looks up its entry and falls back to a fixed default when the entry is missing or cannot be
 * parsed, so a fresh policy reads as sequential workflow, no instructions, zero approvals and
 * every flag false. Each setter creates the entry on first write and updates it afterwards, and
 * Build is the factory that switches every notification on. Reviewers live in a separate list that
 * is wrapped lazily, and CopyTo pulls all stored settings except reviewers from another policy.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;

using BrariVan.Core.BOM.HelpDesk;
using BrariVan.Core.BOM.Rules;

namespace BrariVan.Core.BOM.ChangeManagement
{
    /// <summary>
    /// Points at the same mapping file path as the WorkOrderPolicy attribute.
    /// </summary>
    [GenerateDAO(false, @"Rules\PolicyComponent.hbm.xml")]
    public class ChangeManagementPolicy : WorkOrderPolicy, IEditableObject
    {
        /// <summary>
        /// Written into Context by the constructor, so every instance starts in this context.
        /// </summary>
        public const string ContextName = "ChangeManagement";

        /// <summary>
        /// A zero span is the marker for "no approval time", so assigning a real zero-length span
        /// reads back as not defined.
        /// </summary>
        public static readonly TimeSpan TimeToApprovalNotDefined = new TimeSpan(0, 0, 0, 0, 0);

        /// <summary>
        /// These strings are the lookup keys for the stored entries; renaming one means values
        /// already stored under the old key are no longer found and the getter returns its default.
        /// </summary>
        private const string TimeToApprovalPropertyName = "TimeToApproval";
        private const string InstructionsPropertyName = "Instructions";
        private const string ApprovalWorkflowPropertyName = "ApprovalWorkFlow";
        private const string NotifyReviewersOfActivePropertyName = "NotifyReviewersOfActive";
        private const string NotifyReviewersOfCancelledPropertyName = "NotifyReviewersOfCancelled";
        private const string NotifyReviewersOfOverduePropertyName = "NotifyReviewersOfOverdue";
        private const string NotifyReviewersOfInformationResponsePropertyName = "NotifyReviewersOfInformationResponse";
        private const string NotifyReviewersOfFinalDecisionPropertyName = "NotifyReviewersOfFinalDecision";
        private const string NotifyTechnicianOfRequestForInformationPropertyName = "NotifyTechnicianOfRequestForInformation";
        private const string NotifyTechnicianOfFinalDecisionPropertyName = "NotifyTechnicianOfFinalDecision";
        private const string ShouldObeyOperatingHoursPropertyName = "ShouldObeyOperatingHours";
        private const string RequiredNumberOfApprovalsPropertyName = "RequiredNumberOfApprovals";

        /// <summary>
        /// Built on the first read of Reviewers and cached; stays null until then.
        /// </summary>
        private ChangeReviewerCollection _reviewersCollection;
        /// <summary>
        /// Starts empty and is the list the reviewer collection wraps.
        /// </summary>
        private IList _reviewers = new ArrayList();

        /// <summary>
        /// Notification flags are left without entries here, so they read false; use Build for a
        /// policy with notifications on.
        /// </summary>
        public ChangeManagementPolicy()
            : base()
        {
            IsEnabled = true;
            Context = ContextName;
        }

        #region Build

        /// <summary>
        /// Factory that returns a new policy with every notification flag stored as true.
        /// </summary>
        public static ChangeManagementPolicy Build()
        {
            ChangeManagementPolicy policy = new ChangeManagementPolicy();
            EnableAllNotifications(policy);
            return policy;
        }

        /// <summary>
        /// Writes true for the seven notification flags only; ShouldObeyOperatingHours and
        /// RequiredNumberOfApprovals keep their defaults of false and 0.
        /// </summary>
        private static void EnableAllNotifications(ChangeManagementPolicy changeManagementPolicy)
        {
            changeManagementPolicy.NotifyReviewersOfActive = true;
            changeManagementPolicy.NotifyReviewersOfCancelled = true;
            changeManagementPolicy.NotifyReviewersOfFinalDecision = true;
            changeManagementPolicy.NotifyReviewersOfInformationResponse = true;
            changeManagementPolicy.NotifyReviewersOfOverdue = true;
            changeManagementPolicy.NotifyTechnicianOfFinalDecision = true;
            changeManagementPolicy.NotifyTechnicianOfRequestForInformation = true;
        }

        #endregion

        #region Properties

        #region TimeToApproval
        /// <summary>
        /// Defined means the stored span differs from the zero marker, so a missing entry also
        /// counts as undefined.
        /// </summary>
        public virtual bool IsTimeToApprovalDefined
        {
            get
            {
                TimeSpan span = TimeToApproval;
                return span != TimeToApprovalNotDefined;
            }
            set
            {
                // Assigning true has no effect; only false does anything, and it writes the zero
                // span instead of removing the entry.
                if (value == false) TimeToApproval = TimeToApprovalNotDefined;
            }
        }

        /// <summary>
        /// Stored as TimeSpan text, so one day two hours is kept as "1.02:00:00" and parsed back on
        /// every read.
        /// </summary>
        public virtual TimeSpan TimeToApproval
        {
            get
            {
                TimeSpan span;
                string spanString = null;
                // A missing entry yields the zero marker; an entry whose text is not a valid span
                // makes TimeSpan.Parse throw a FormatException instead.
                if (Properties.TryGetPropertyValue(TimeToApprovalPropertyName, out spanString))
                    span = TimeSpan.Parse(spanString);
                else
                    span = TimeToApprovalNotDefined;
                return span;
            }
            set
            {
                // TimeSpan.ToString gives the constant format that TimeSpan.Parse reads back, so
                // minutes and seconds survive a round trip through this setter.
                Properties.SetPropertyValue(TimeToApprovalPropertyName, value.ToString());
            }
        }

        /// <summary>
        /// Returns only the whole days of the span; hours come from TimeToApprovalHours.
        /// </summary>
        public virtual int TimeToApprovalDays
        {
            get
            {
                return TimeToApproval.Days;
            }
            set
            {
                // Rebuilds the span from the new days and the current hours with minutes and
                // seconds zeroed; 2.05:30:00 with days set to 3 becomes 3.05:00:00.
                TimeSpan newSpan = new TimeSpan(value, TimeToApproval.Hours, 0, 0);
                Properties.SetPropertyValue(TimeToApprovalPropertyName, newSpan.ToString());
            }
        }

        /// <summary>
        /// Returns the 0 to 23 hour component, not the total hours.
        /// </summary>
        public virtual int TimeToApprovalHours
        {
            get
            {
                return TimeToApproval.Hours;
            }
            set
            {
                // The TimeSpan constructor carries overflowing hours into days: with 1 day stored,
                // setting 30 hours stores 2.06:00:00, after which Hours reads 6 and Days reads 2.
                TimeSpan newSpan = new TimeSpan(TimeToApproval.Days, value, 0, 0);
                Properties.SetPropertyValue(TimeToApprovalPropertyName, newSpan.ToString());
            }
        }
        #endregion

        #region ApprovalWorkflow
        /// <summary>
        /// Stored as the enum's integer value written as text.
        /// </summary>
        public virtual ApprovalWorkflowType ApprovalWorkflow
        {
            get
            {
                PolicyComponentProperty result = Properties[ApprovalWorkflowPropertyName];

                // No entry means the policy falls back to sequential approval.
                if (result == null)
                    return ApprovalWorkflowType.Sequential;

                Int32 i = 0;
                // When the text is not an integer TryParse leaves i at 0, so the getter returns
                // the enum member whose value is 0 rather than throwing.
                Int32.TryParse(result.Value, out i);
                return (ApprovalWorkflowType)i;
            }
            set
            {
                PolicyComponentProperty property = Properties[ApprovalWorkflowPropertyName];
                if (property == null)
                {
                    // First write adds the entry; later writes overwrite its text in place.
                    PolicyComponentProperty newProperty = new PolicyComponentProperty(ApprovalWorkflowPropertyName, ((int)value).ToString());
                    Properties.Add(newProperty);
                    return;
                }
                property.Value = ((int)value).ToString();
            }
        }
        #endregion

        #region Instructions
        /// <summary>
        /// Free text kept as is; null means no entry exists.
        /// </summary>
        public virtual string Instructions
        {
            get
            {
                PolicyComponentProperty result = Properties[InstructionsPropertyName];
                if (result == null)
                    return null;
                return result.Value;
            }
            set
            {
                PolicyComponentProperty property = Properties[InstructionsPropertyName];
                // A new entry is added only for a non-null value; assigning null always goes to
                // Remove, so clearing drops the entry rather than storing an empty value.
                if (property == null && value != null)
                {
                    PolicyComponentProperty newProperty = new PolicyComponentProperty(InstructionsPropertyName, value);
                    Properties.Add(newProperty);
                }
                else if (value == null)
                    Properties.Remove(property);
                else
                    property.Value = value;
            }
        }
        #endregion

        #region NotifyReviewersOfActive
        /// <summary>
        /// Flag stored as "True" or "False" text; a missing entry and text that bool.TryParse
        /// rejects both read as false.
        /// </summary>
        public virtual bool NotifyReviewersOfActive
        {
            get
            {
                PolicyComponentProperty result = Properties[NotifyReviewersOfActivePropertyName];

                if (result == null)
                    return false;

                Boolean b;
                // TryParse sets b to false when parsing fails, which is the value returned for
                // unreadable text.
                Boolean.TryParse(result.Value, out b);
                return b;

            }
            set
            {
                PolicyComponentProperty property = Properties[NotifyReviewersOfActivePropertyName];

                if (property == null)
                {
                    // bool.ToString writes "True" or "False" with a capital letter.
                    PolicyComponentProperty newProperty = new PolicyComponentProperty(NotifyReviewersOfActivePropertyName, value.ToString());
                    Properties.Add(newProperty);
                }
                else
                {
                    // The comparison is case-sensitive, so a stored "true" differs from "True" and
                    // is rewritten; an identical value leaves the entry untouched.
                    if (String.Compare(property.Value, value.ToString(), false) != 0)
                    {
                        property.Value = value.ToString();
                    }
                }
            }
        }
        #endregion

        #region NotifyReviewersOfCancelled
        /// <summary>
        /// Same storage, default and write rules as NotifyReviewersOfActive, under its own key.
        /// </summary>
        public virtual bool NotifyReviewersOfCancelled
        {
            get
            {
                PolicyComponentProperty result = Properties[NotifyReviewersOfCancelledPropertyName];

                if (result == null)
                    return false;

                Boolean b;
                Boolean.TryParse(result.Value, out b);
                return b;

            }
            set
            {
                PolicyComponentProperty property = Properties[NotifyReviewersOfCancelledPropertyName];
                if (property == null)
                {
                    PolicyComponentProperty newProperty = new PolicyComponentProperty(NotifyReviewersOfCancelledPropertyName, value.ToString());
                    Properties.Add(newProperty);
                }
                else
                {
                    if (String.Compare(property.Value, value.ToString(), false) != 0)
                    {
                        property.Value = value.ToString();
                    }
                }
            }
        }
        #endregion

        #region NotifyReviewersOfOverdue
        /// <summary>
        /// Same pattern as the other notification flags; reads false until something stores true.
        /// </summary>
        public virtual bool NotifyReviewersOfOverdue
        {
            get
            {
                PolicyComponentProperty result = Properties[NotifyReviewersOfOverduePropertyName];

                if (result == null)
                    return false;

                Boolean b;
                Boolean.TryParse(result.Value, out b);
                return b;

            }
            set
            {
                PolicyComponentProperty property = Properties[NotifyReviewersOfOverduePropertyName];
                if (property == null)
                {
                    PolicyComponentProperty newProperty = new PolicyComponentProperty(NotifyReviewersOfOverduePropertyName, value.ToString());
                    Properties.Add(newProperty);
                }
                else
                {
                    if (String.Compare(property.Value, value.ToString(), false) != 0)
                    {
                        property.Value = value.ToString();
                    }
                }
            }
        }
        #endregion

        #region NotifyReviewersOfInformationResponse
        /// <summary>
        /// Same pattern as the other notification flags, with its own stored entry.
        /// </summary>
        public virtual bool NotifyReviewersOfInformationResponse
        {
            get
            {
                PolicyComponentProperty result = Properties[NotifyReviewersOfInformationResponsePropertyName];

                if (result == null)
                    return false;

                Boolean b;
                Boolean.TryParse(result.Value, out b);
                return b;

            }
            set
            {
                PolicyComponentProperty property = Properties[NotifyReviewersOfInformationResponsePropertyName];
                if (property == null)
                {
                    PolicyComponentProperty newProperty = new PolicyComponentProperty(NotifyReviewersOfInformationResponsePropertyName, value.ToString());
                    Properties.Add(newProperty);
                }
                else
                {
                    if (String.Compare(property.Value, value.ToString(), false) != 0)
                    {
                        property.Value = value.ToString();
                    }
                }
            }
        }
        #endregion

        #region NotifyReviewersOfFinalDecision
        /// <summary>
        /// Same pattern as the other notification flags; Build and EnableAllNotifications set it
        /// true.
        /// </summary>
        public virtual bool NotifyReviewersOfFinalDecision
        {
            get
            {
                PolicyComponentProperty result = Properties[NotifyReviewersOfFinalDecisionPropertyName];

                if (result == null)
                    return false;

                Boolean b;
                Boolean.TryParse(result.Value, out b);
                return b;

            }
            set
            {
                PolicyComponentProperty property = Properties[NotifyReviewersOfFinalDecisionPropertyName];
                if (property == null)
                {
                    PolicyComponentProperty newProperty = new PolicyComponentProperty(NotifyReviewersOfFinalDecisionPropertyName, value.ToString());
                    Properties.Add(newProperty);
                }
                else
                {
                    if (String.Compare(property.Value, value.ToString(), false) != 0)
                    {
                        property.Value = value.ToString();
                    }
                }
            }
        }
        #endregion

        #region NotifyTechnicianOfRequestForInformation
        /// <summary>
        /// Same storage and default rules as the reviewer flags, but held in its own entry.
        /// </summary>
        public virtual bool NotifyTechnicianOfRequestForInformation
        {
            get
            {
                PolicyComponentProperty result = Properties[NotifyTechnicianOfRequestForInformationPropertyName];

                if (result == null)
                    return false;

                Boolean b;
                Boolean.TryParse(result.Value, out b);
                return b;

            }
            set
            {
                PolicyComponentProperty property = Properties[NotifyTechnicianOfRequestForInformationPropertyName];
                if (property == null)
                {
                    PolicyComponentProperty newProperty = new PolicyComponentProperty(NotifyTechnicianOfRequestForInformationPropertyName, value.ToString());
                    Properties.Add(newProperty);
                }
                else
                {
                    if (String.Compare(property.Value, value.ToString(), false) != 0)
                    {
                        property.Value = value.ToString();
                    }
                }
            }
        }
        #endregion

        #region NotifyTechnicianOfFinalDecision
        /// <summary>
        /// Same pattern as the other flags; missing or unreadable text reads false.
        /// </summary>
        public virtual bool NotifyTechnicianOfFinalDecision
        {
            get
            {
                PolicyComponentProperty result = Properties[NotifyTechnicianOfFinalDecisionPropertyName];

                if (result == null)
                    return false;

                Boolean b;
                Boolean.TryParse(result.Value, out b);
                return b;

            }
            set
            {
                PolicyComponentProperty property = Properties[NotifyTechnicianOfFinalDecisionPropertyName];
                if (property == null)
                {
                    PolicyComponentProperty newProperty = new PolicyComponentProperty(NotifyTechnicianOfFinalDecisionPropertyName, value.ToString());
                    Properties.Add(newProperty);
                }
                else
                {
                    if (String.Compare(property.Value, value.ToString(), false) != 0)
                    {
                        property.Value = value.ToString();
                    }
                }
            }
        }
        #endregion

        #region ShouldObeyOperatingHours
        /// <summary>
        /// Uses the same flag pattern, but Build leaves it unset, so a new policy reads false here.
        /// </summary>
        public virtual bool ShouldObeyOperatingHours
        {
            get
            {
                PolicyComponentProperty result = Properties[ShouldObeyOperatingHoursPropertyName];

                if (result == null)
                    return false;

                Boolean b;
                Boolean.TryParse(result.Value, out b);
                return b;

            }
            set
            {
                PolicyComponentProperty property = Properties[ShouldObeyOperatingHoursPropertyName];
                if (property == null)
                {
                    PolicyComponentProperty newProperty = new PolicyComponentProperty(ShouldObeyOperatingHoursPropertyName, value.ToString());
                    Properties.Add(newProperty);
                }
                else
                {
                    if (String.Compare(property.Value, value.ToString(), false) != 0)
                    {
                        property.Value = value.ToString();
                    }
                }
            }
        }
        #endregion

        #region ShouldOverrideOperatingHours
        /// <summary>
        /// Not virtual and has no entry of its own: it reads and writes the inverse of
        /// ShouldObeyOperatingHours, so with no stored entry it reads true.
        /// </summary>
        public bool ShouldOverrideOperatingHours
        {
            get
            {
                return !ShouldObeyOperatingHours;
            }
            set
            {
                // Writing true stores "False" under the obey key and writing false stores "True".
                ShouldObeyOperatingHours = !value;
            }
        }
        #endregion

        #region RequiredNumberOfApprovals
        /// <summary>
        /// Stored as integer text; a missing entry or non-numeric text reads as 0.
        /// </summary>
        public virtual int RequiredNumberOfApprovals
        {
            get
            {
                PolicyComponentProperty result = Properties[RequiredNumberOfApprovalsPropertyName];

                if (result == null)
                    return 0;

                int i;
                // TryParse sets i to 0 on failure, giving the same 0 as the missing case.
                Int32.TryParse(result.Value, out i);
                return i;

            }
            set
            {
                // The value is stored as given; negative numbers are written without a range
                // check.
                PolicyComponentProperty property = Properties[RequiredNumberOfApprovalsPropertyName];
                if (property == null)
                {
                    PolicyComponentProperty newProperty = new PolicyComponentProperty(RequiredNumberOfApprovalsPropertyName, value.ToString());
                    Properties.Add(newProperty);
                }
                else
                {
                    if (String.Compare(property.Value, value.ToString(), false) != 0)
                    {
                        property.Value = value.ToString();
                    }
                }
            }
        }
        #endregion

        #region Reviewers
        /// <summary>
        /// Built once, on first access, from the private reviewer list, with this policy and the
        /// "_policy" string passed to the collection constructor.
        /// </summary>
        public virtual ChangeReviewerCollection Reviewers
        {
            get
            {
                if (_reviewersCollection == null)
                {
                    _reviewersCollection = new ChangeReviewerCollection(_reviewers, this, "_policy");
                    // Sort and UnDirty run only at that first build and only when more than one
                    // reviewer is present; an empty or single-item collection is returned as
                    // constructed.
                    if (_reviewersCollection.Count > 1)
                    {
                        _reviewersCollection.Sort();
                        _reviewersCollection.UnDirty();
                    }
                }
                return _reviewersCollection;
            }
        }
        #endregion

        #endregion

        #region CopyTo

        /// <summary>
        /// Copies from the argument into this instance, despite the parameter name; the base class
        /// copies its part first.
        /// </summary>
        public override void CopyTo(PolicyComponent sourcePolicy)
        {
            base.CopyTo(sourcePolicy);
            // For a source of any other policy type only the base part is copied and every
            // change-management setting here is left unchanged.
            ChangeManagementPolicy sourceChangeManagementPolicy = sourcePolicy as ChangeManagementPolicy;
            if (sourceChangeManagementPolicy != null)
            {
                ApprovalWorkflow = sourceChangeManagementPolicy.ApprovalWorkflow;
                // The whole span is copied, minutes included, and a source without a time writes
                // the zero marker here instead of removing an entry.
                TimeToApproval = sourceChangeManagementPolicy.TimeToApproval;
                // A null source value removes this policy's Instructions entry.
                Instructions = sourceChangeManagementPolicy.Instructions;   
                NotifyReviewersOfActive = sourceChangeManagementPolicy.NotifyReviewersOfActive;
                NotifyReviewersOfCancelled = sourceChangeManagementPolicy.NotifyReviewersOfCancelled;
                NotifyReviewersOfOverdue = sourceChangeManagementPolicy.NotifyReviewersOfOverdue;
                NotifyReviewersOfInformationResponse = sourceChangeManagementPolicy.NotifyReviewersOfInformationResponse;
                NotifyReviewersOfFinalDecision = sourceChangeManagementPolicy.NotifyReviewersOfFinalDecision;
                NotifyTechnicianOfRequestForInformation = sourceChangeManagementPolicy.NotifyTechnicianOfRequestForInformation;
                NotifyTechnicianOfFinalDecision = sourceChangeManagementPolicy.NotifyTechnicianOfFinalDecision;
                // The source's stored value is written as is, with no range check.
                RequiredNumberOfApprovals = sourceChangeManagementPolicy.RequiredNumberOfApprovals;
                // Reviewers are not among the settings copied here.
                ShouldObeyOperatingHours = sourceChangeManagementPolicy.ShouldObeyOperatingHours;
            }
        }

        #endregion

        /// <summary>
        /// Initializers run in order, so TimeToApproval is set after TimeToApprovalDays and
        /// TimeToApprovalHours and keeps its minutes.
        /// </summary>
        public ChangeManagementPolicy Clone()
        {
            // ShouldOverrideOperatingHours repeats the same stored flag. Reviewers are not
            // carried into the new object.
            return new ChangeManagementPolicy
            {
                ApprovalWorkflow = this.ApprovalWorkflow,
                Category = this.Category,
                Context = this.Context,
                Department = this.Department,
                Instructions = this.Instructions,
                IsActive = this.IsActive,
                IsCategoryDefined = this.IsCategoryDefined,
                IsDepartmentDefined = this.IsDepartmentDefined,
                IsEnabled = this.IsEnabled,
                IsLocationDefined = this.IsLocationDefined,
                IsPriorityDefined = this.IsPriorityDefined,
                IsSubTypeDefined = this.IsSubTypeDefined,
                IsTimeToApprovalDefined = this.IsTimeToApprovalDefined,
                IsTypeDefined = this.IsTypeDefined,
                IsUserDefined = this.IsUserDefined,
                LastModifiedDate = this.LastModifiedDate,
                Location = this.Location,
                Name = this.Name,
                NotifyReviewersOfActive = this.NotifyReviewersOfActive,
                NotifyReviewersOfCancelled = this.NotifyReviewersOfCancelled,
                NotifyReviewersOfFinalDecision = this.NotifyReviewersOfFinalDecision,
                NotifyReviewersOfInformationResponse = this.NotifyReviewersOfInformationResponse,
                NotifyReviewersOfOverdue = this.NotifyReviewersOfOverdue,
                NotifyTechnicianOfFinalDecision = this.NotifyTechnicianOfFinalDecision,
                NotifyTechnicianOfRequestForInformation = this.NotifyTechnicianOfRequestForInformation,
                Priority = this.Priority,
                RequiredNumberOfApprovals = this.RequiredNumberOfApprovals,
                ShouldObeyOperatingHours = this.ShouldObeyOperatingHours,
                ShouldOverrideOperatingHours = this.ShouldOverrideOperatingHours,
                SubType = this.SubType,
                TimeToApprovalDays = this.TimeToApprovalDays,
                TimeToApprovalHours = this.TimeToApprovalHours,
                TimeToApproval = this.TimeToApproval,
                Type = this.Type,
                User = this.User
            };
        }
    }
}
