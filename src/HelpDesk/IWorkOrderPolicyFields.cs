using System;
using System.Diagnostics.CodeAnalysis;
using BrariVan.Core.BOM.Rules;
using BrariVan.Core.BOM.Administration;

namespace BrariVan.Core.BOM.HelpDesk
{
    /// <summary>
    /// Fields a work order exposes so service policies and skill routing can read and stamp it; the
    /// policy and skill routing members below are set by those processes.
    /// </summary>
    public interface IWorkOrderPolicyFields
    {
        #region Properties
        /// <summary>
        /// The suppression covers a naming rule that flags type names such as "int" inside member
        /// names.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "int")]
        int WorkOrderId { get; }
        /// <summary>
        /// Nullable because a work order need not be tied to an asset.
        /// </summary>
        int? AssetId { get; set; }
        Type WorkOrderType { get; }
        DepartmentNumberInfo DepartmentNumber { get; set; }
        AssignmentCollection PendingAssignments { get; }
        double? Rate { get; set; }
        double? Hours { get; set; }
        double? Charge { get; set; }
        UserWithInvoiceInfo RequestorUserWithInvoiceInfo { get; }
        /// <summary>
        /// Set-only, while the requestor is read back through RequestorUserWithInvoiceInfo and
        /// RequestorUserId.
        /// </summary>
        User RequestorUser { set; }
        string RequestorName { get; set; }
        string RequestorPhoneNumber { get; set; }
        /// <summary>
        /// Null when the requestor has no user record and only a name and phone number were
        /// entered.
        /// </summary>
        int? RequestorUserId { get; }

        LocationInfo Location { get; set; }
        DepartmentInfo Department { get; set; }
        WorkOrderTypeInfo Type { get; set; }
        WorkOrderTypeInfo SubType { get; set; }
        WorkOrderTypeInfo Category { get; set; }
        PriorityInfo Priority { get; set; }
        #endregion

        #region Methods
        /// <summary>
        /// Builds the query that policy matching evaluates against this work order's current field
        /// values.
        /// </summary>
        PolicyQuery GetPolicyQuery();
        #endregion

        #region AssignedPolicy
        /// <summary>
        /// Null until a policy has been assigned; the dates below are then derived from that
        /// policy.
        /// </summary>
        int? PolicyId { get; set; }
        DateTime? CreatedDate { get; set; }
        DateTime? ExpectedCompletionDate { get; set; }
        /// <summary>
        /// Overdue and pending due alarm dates are kept apart from the due dates they warn about,
        /// so each can fire on its own.
        /// </summary>
        DateTime? ExpectedCompletionOverdueAlarmDate { get; set; }
        DateTime? ExpectedCompletionPendingDueAlarmDate { get; set; }
        DateTime? PolicyDueDate { get; set; }
        DateTime? PolicyOverdueAlarmDate { get; set; }
        DateTime? PolicyPendingDueAlarmDate { get; set; }
        string SLAName { get; set; }            
        string WorkOrderLifecyclePolicyName { get; set; }
        /// <summary>
        /// Skill routing writes here only through ApplySkillRoutingTechnician, and only when
        /// CanSkillRoutingAutoApply allows it.
        /// </summary>
        TechnicianInfo AssignedTechnician { get; set; }
        #endregion

        #region SkillRouting Support
        /// <summary>
        /// Gets the matching SkillRoutingPolicy and the best matching AssignedTechnician selected by SkillRouting, if any.
        /// </summary>
        /// <returns>Object describing the best SkillRoutingPolicy and the best matching Technician to assign this work order to, if any match.</returns>
        SkillRoutingPolicy GetSkillRoutingPolicy();


        /// <summary>
        /// If this is NEW and not persisted to database.
        /// </summary>
        bool IsWorkOrderNewAndUnsaved { get; }
        /// <summary>
        /// Whether SkillRouting has already executed.
        /// </summary>
        bool HasSkillRoutingExecuted { get; set; }

        /// <summary>
        /// The SkillRouting selected best Technician.
        /// </summary>
        TechnicianInfo SkillRoutingTechnician { get; }

        /// <summary>
        /// The SkillRouting Policy Name
        /// </summary>
        string SkillRoutingPolicyName { get; }

        /// <summary>
        /// Set the matching SkillRoutingPolicy and the best matching AssignedTechnician selected by SkillRouting, if any.
        /// It should not be used to Set the SkillRoutingPolicyName property.  That is done through GetSkillRoutingPolicy.
        /// </summary>
        /// <param name="policy">matching SkillRoutingPolicy</param>
        /// <param name="technician">The best Technician to assign this workorder to, if any match.</param>
        void SetSkillRoutingPolicy(SkillRoutingPolicy policy, TechnicianInfo technician);

        /// <summary>
        /// Set the AssignedTechnician selected by SkillRouting based on techlist results, if any.
        /// </summary>
        void ApplySkillRoutingTechnician();

        /// <summary>
        /// UI transactions should only set AssignedTechnician if this.  For instance reassignment to an entry.
        /// </summary>
        bool CanSkillRoutingAutoApply { get; }
        #endregion
    }
}
