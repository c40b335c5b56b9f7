using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using BrariVan.Core.BOM.Common;
using BrariVan.Framework.ErrorHandling;
using BrariVan.Utility.Common;
using BrariVan.Utility.Filter;

namespace BrariVan.Core.BOM.HelpDesk
{
    /// <summary>
    /// Handles the GUI interaction for escalations of a WorkOrderLifecyclePolicy
    /// </summary>
    public class WorkOrderLifecyclePolicyEscalations : IEditableObject
    {
        // *******************************************************
        // Constants
        // *******************************************************

        #region Constants
        /// <summary>
        /// The name of the action to escalate
        /// </summary>
        public const string EscalateActionName = "Escalate";
        #endregion

        // *******************************************************
        // Static Members
        // *******************************************************        

        // *******************************************************
        // Class Variables
        // *******************************************************

        #region Class Variables
        private WrapperClassEditableObjectHelper _editableObject;

        /// <summary>
        /// The policy whose Rules collection every flag below reads and writes through
        /// WorkOrderLifecycleHelperClass. No copy is held here, so a flag change is seen by anyone
        /// else holding the same policy.
        /// </summary>
        private WorkOrderLifecyclePolicy _policy;
        #endregion

        // *******************************************************
        // Constructor
        // *******************************************************

        #region Constructor
        /// <summary>
        /// Initializes a new instance of the <see cref="WorkOrderLifecyclePolicyEscalations"/> class.
        /// </summary>
        /// <param name="policy">The underlying domain object.</param>
        public WorkOrderLifecyclePolicyEscalations(WorkOrderLifecyclePolicy policy)
        {
            // The edit helper wraps this object. BeginEdit, CancelEdit and EndEdit below only
            // forward to it, and this class keeps no edit snapshot of its own.
            _editableObject = new WrapperClassEditableObjectHelper(this);

            // No null check is made on the policy. A null policy fails only later, when a flag is
            // first read or written and Policy.Rules is dereferenced.
            Policy = policy;
        }
        #endregion

        // *******************************************************
        // Properties
        // *******************************************************

        #region Properties
        /// <summary>
        /// Gets a value indicating whether the workorder lifecycle policy should escalate expected completion overdue.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if the workorder lifecycle policy should escalate expected completion overdue; otherwise, <c>false</c>.
        /// </value>
        public virtual bool ShouldEscalateExpectedCompletionOverdue
        {
            // Please note the reason we return a bool is that this
            // facilitates the Binding to a checkbox on the view
            get
            {
                // Reads only the Escalate action on the ExpectedCompletionOverdue rule, with no
                // alarm offset condition. The getter and setter must use the same rule name, or
                // the checkbox will not read back what it wrote.
                return WorkOrderLifecycleHelperClass.IsActionEnabled(Policy.Rules, "ExpectedCompletionOverdue",
                                                       EscalateActionName);
            }
            set
            {
                // Writes only the action flag. Keep this rule name literal identical to the one in
                // the getter.
                WorkOrderLifecycleHelperClass.SetIsActionEnabled(Policy.Rules, value,
                                           "ExpectedCompletionOverdue", EscalateActionName);
            }
        }

        /// <summary>
        /// Gets a value indicating whether the workorder lifecycle policy should escalate expected completion pending due.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if the workorder lifecycle policy should escalate expected completion pending due; otherwise, <c>false</c>.
        /// </value>
        public virtual bool ShouldEscalateExpectedCompletionPendingDue
        {
            // Please note the reason we return a bool is that this
            // facilitates the Binding to a checkbox on the view
            get
            {
                // True only when the Escalate action is enabled and the policy has an expected
                // completion pending due alarm offset set. With no offset, the checkbox shows
                // unchecked even if the action itself is enabled.
                return WorkOrderLifecycleHelperClass.IsActionEnabled(Policy.Rules, "ExpectedCompletionPendingDue",
                                                       EscalateActionName) &&
                       Policy.IsExpectedCompletionPendingDueAlarmOffsetSet;
            }
            set
            {
                // The setter ignores the offset. Writing true while
                // IsExpectedCompletionPendingDueAlarmOffsetSet is false leaves the getter
                // returning false.
                WorkOrderLifecycleHelperClass.SetIsActionEnabled(Policy.Rules, value,
                                           "ExpectedCompletionPendingDue", EscalateActionName);
            }
        }

        /// <summary>
        /// Gets a value indicating whether the workorder lifecycle policy should escalate policy pending due.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if the workorder lifecycle policy should escalate policy pending due; otherwise, <c>false</c>.
        /// </value>
        public virtual bool ShouldEscalatePolicyPendingDue
        {
            // Please note the reason we return a bool is that this
            // facilitates the Binding to a checkbox on the view
            get
            {
                // Same two-part test as ExpectedCompletionPendingDue: the Escalate action must be
                // enabled and the policy pending due alarm offset must be set.
                return WorkOrderLifecycleHelperClass.IsActionEnabled(Policy.Rules, "PolicyPendingDue",
                                                       EscalateActionName) &&
                       Policy.IsPolicyPendingDueAlarmOffsetSet;
            }
            set
            {
                // Only the action flag changes; the offset is left alone. A true written here
                // reads back false until IsPolicyPendingDueAlarmOffsetSet becomes true.
                WorkOrderLifecycleHelperClass.SetIsActionEnabled(Policy.Rules, value, "PolicyPendingDue",
                                           EscalateActionName);
            }
        }

        /// <summary>
        /// Gets a value indicating whether the workorder lifecycle policy should escalate policy overdue.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if the workorder lifecycle policy should escalate policy overdue; otherwise, <c>false</c>.
        /// </value>
        public virtual bool ShouldEscalatePolicyOverdue
        {
            // Please note the reason we return a bool is that this
            // facilitates the Binding to a checkbox on the view
            get
            {
                // Overdue escalation has no offset prerequisite, so this flag reflects the action
                // alone.
                return WorkOrderLifecycleHelperClass.IsActionEnabled(Policy.Rules, "PolicyOverdue",
                                                       EscalateActionName);
            }
            set
            {
                WorkOrderLifecycleHelperClass.SetIsActionEnabled(Policy.Rules, value, "PolicyOverdue",
                                           EscalateActionName);
            }
        }

        /// <summary>
        /// Gets or sets the underlying WorkOrderLifecyclePolicy.
        /// </summary>
        /// <value>The underlying WorkOrderLifecyclePolicy.</value>
        private WorkOrderLifecyclePolicy Policy
        {
            get
            {
                return _policy;
            }
            set
            {
                _policy = value;
            }
        }

        #endregion

        // *******************************************************
        // Methods
        // *******************************************************

        #region Methods
        /// <summary>
        /// Begins the edit.
        /// </summary>
        public void BeginEdit()
        {
            // All edit state lives in the helper, which was built over this wrapper in the
            // constructor.
            _editableObject.BeginEdit();
        }     
        
        /// <summary>
        /// Cancels the edit.
        /// </summary>
        public void CancelEdit()
        {
            _editableObject.CancelEdit();
        }     
        
        /// <summary>
        /// Ends the edit.
        /// </summary>
        public void EndEdit()
        {
            _editableObject.EndEdit();
        }
        #endregion
    }

    /// <summary>
    /// Handles the GUI interaction of the workorder notification recipients
    /// </summary>
    public class WorkOrderLifecycleNotificationsRecipients : IEditableObject
    {
        // *******************************************************
        // Constants
        // *******************************************************
        // *******************************************************
        // Static Members
        // *******************************************************
        // *******************************************************
        // Class Variables
        // *******************************************************

        #region Class Variables
        #region Policy
        private WorkOrderLifecyclePolicy _policy;
        #endregion

        #region RequestorNotifications
        private WorkOrderLifecycleNotifications _requestorNotifications;
        #endregion

        #region AssignedTechnicianNotifications
        private WorkOrderLifecycleNotifications _assignedTechnicianNotifications;
        #endregion

        #region EscalateToTechnicianNotifications
        private WorkOrderLifecycleNotifications _escalateToTechnicianNotifications;
        #endregion

        #endregion

        // *******************************************************
        // Constructor
        // *******************************************************

        #region Constructor
        /// <summary>
        /// Initializes a new instance of the <see cref="WorkOrderLifecycleNotificationsRecipients"/> class.
        /// </summary>
        /// <param name="policy">The underlying policy.</param>
        public WorkOrderLifecycleNotificationsRecipients(WorkOrderLifecyclePolicy policy)
        {
            Policy = policy;
        }
        #endregion

        // *******************************************************
        // Properties
        // *******************************************************

        #region Properties

        #region Policy
        /// <summary>
        /// Gets or sets the underlying policy.
        /// </summary>
        /// <value>The underlying policy.</value>
        private WorkOrderLifecyclePolicy Policy
        {
            get
            {
                return _policy;
            }
            set
            {
                _policy = value;
            }
        }
        #endregion

        #region RequestorNotifications
        /// <summary>
        /// Gets the policy requestor' notifications.
        /// </summary>
        /// <value>The requestor notifications.</value>
        public WorkOrderLifecycleNotifications RequestorNotifications
        {
            get
            {
                if (_requestorNotifications == null)
                {
                    // Created on first access and reused afterwards. Every caller gets the same
                    // instance, so edit calls reach the object the view is bound to. "Requestor"
                    // is the recipient key handed to it.
                    _requestorNotifications = new WorkOrderLifecycleNotifications(Policy, "Requestor");
                }
                return _requestorNotifications;
            }
        }
        #endregion

        #region AssignedTechnicianNotifications
        /// <summary>
        /// Gets the policy assigned technician's notifications.  This includes all technicians assigned to the workorder.
        /// </summary>
        /// <value>The assigned technician notifications.</value>
        public WorkOrderLifecycleNotifications AssignedTechnicianNotifications
        {
            get
            {
                if (_assignedTechnicianNotifications == null)
                {
                    // Created lazily like the requestor set, with the key "AssignedTechnician".
                    _assignedTechnicianNotifications = new WorkOrderLifecycleNotifications(Policy, "AssignedTechnician");
                }
                return _assignedTechnicianNotifications;
            }
        }

        #endregion

        #region EscalateToTechnicianNotifications
        /// <summary>
        /// Gets the policy escalation technician's notifications.
        /// </summary>
        /// <value>The escalate to technician notifications.</value>
        public WorkOrderLifecycleNotifications EscalateToTechnicianNotifications
        {
            get
            {
                if (_escalateToTechnicianNotifications == null)
                {
                    // The key passed is "EscalationTechnician", which differs from the property
                    // name. Keep the literal as it stands if the property is renamed.
                    _escalateToTechnicianNotifications = new WorkOrderLifecycleNotifications(Policy,
                                                                                        "EscalationTechnician");
                }
                return _escalateToTechnicianNotifications;
            }
        }
        #endregion        
        #endregion        

        // *******************************************************
        // Methods
        // *******************************************************

        #region Methods
        /// <summary>
        /// Begins the edit.
        /// </summary>
        public void BeginEdit()
        {
            // Reading each property here forces all three lazy sets into existence, so CancelEdit
            // and EndEdit act on the same instances that began editing. The order requestor,
            // assigned technician, escalation technician is repeated in CancelEdit and EndEdit.
            RequestorNotifications.BeginEdit();

            AssignedTechnicianNotifications.BeginEdit();

            EscalateToTechnicianNotifications.BeginEdit();
        }

        /// <summary>
        /// Cancels the edit.
        /// </summary>
        public void CancelEdit()
        {
            // Cancels in the BeginEdit order. If BeginEdit was never called, each getter still
            // creates its missing set before cancelling it.
            RequestorNotifications.CancelEdit();

            AssignedTechnicianNotifications.CancelEdit();

            EscalateToTechnicianNotifications.CancelEdit();
        }

        /// <summary>
        /// Ends the edit.
        /// </summary>
        public void EndEdit()
        {
            // Commits in the BeginEdit order. An exception from one set leaves the sets after it
            // uncommitted.
            RequestorNotifications.EndEdit();

            AssignedTechnicianNotifications.EndEdit();

            EscalateToTechnicianNotifications.EndEdit();
        }

        #endregion
    }
} // End of namespace
