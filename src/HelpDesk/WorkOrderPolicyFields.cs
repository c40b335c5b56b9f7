using System;
using System.Collections.Generic;
using System.Collections;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Text;

using BrariVan.Core.BOM.Rules;
using BrariVan.Core.BOM.Administration;
using BrariVan.Core.BOM.HelpDesk;


using BrariVan.Utility.Common;

using Action = BrariVan.Core.BOM.Rules.Action;

namespace BrariVan.Core.BOM.HelpDesk
{

    /// <summary>
    /// This class holds all relevant WorkOrder values that can affect its SLA, as well as methods to obtain its relevant dates. It also
    /// supports beginning and ending an edit so the state can be saved before a transaction.
    /// Ideally this should be used instead of the Policy.EvaluateWorkOrder methods to ensure that the policy evaluation is consistent
    /// among different areas, since logic behind these properties can be tricky especially Department and Location.
    /// </summary>
    public class WorkOrderPolicyFields : IWorkOrderPolicyFields, IModifiedValuesProvider
    {
        private SkillRoutingPolicy _skillRoutingPolicy;
        private int _workOrderId = 0;
        private TechnicianInfo _skillRoutingTechnician;
        private Type _workOrderType;
        //Raw unconverted values.  Must convert to local time when accesed.
        private UserWithInvoiceInfo _requestorUserWithInvoiceInfo = null;
        private DateTime? _createdDate = null;
        
        private DateTime? _expectedCompletionDate = null;
        private DateTime? _expectedCompletionOverdueAlarmDate = null;
        private DateTime? _expectedCompletionPendingDueAlarmDate = null;

        private DateTime? _policyDueDate = null;
        private DateTime? _policyOverdueAlarmDate = null;
        private DateTime? _policyPendingDueAlarmDate = null;

        private WrapperClassEditableObjectHelper EditableObjectHelper { get; set; }

        public string EventPolicyAndSlaName { get; set; }

        public WorkOrderPolicyFields( WorkOrder workOrder )
        {
            ValueUtility.AssertNotNullObject( "workOrder", workOrder );
            // The fields are copied first and the edit helper is created afterwards, so the helper
            // sees an already populated object.
            SetPropertiesFromWorkOrder( workOrder );
            EditableObjectHelper = new WrapperClassEditableObjectHelper( this );
        }

        /// <summary>
        /// This requires loading of the Type, SubType, Category, and Invoice line items to properly get the fields
        /// </summary>
        /// <param name="workOrder"></param>
        public void SetPropertiesFromWorkOrder( WorkOrder workOrder )
        {
            _workOrderId = workOrder.Id;
            AssetId = workOrder.AssetId;
           
            // The invoice fields all come from the first line item. The work order must already
            // have an invoice with at least one line item, or this indexing throws.
            Rate = workOrder.Invoice.LineItems[0].Rate;
            Hours = workOrder.Invoice.LineItems[0].Hours;
            Charge = workOrder.Invoice.LineItems[0].Charge;
            Location = workOrder.Invoice.LineItems[0].Location;
            Department = workOrder.Invoice.LineItems[0].Department;
            DepartmentNumber = workOrder.Invoice.LineItems[0].DepartmentNumber;

            PendingAssignments = workOrder.PendingAssignments;
            // Requestor and Requestor.Phone are dereferenced directly, so both must be non-null
            // here. Requestor.User may be null, and in that case the invoice info is not set.
            RequestorName = workOrder.Requestor.Name;
            if (workOrder.Requestor.User != null)
            {
                _requestorUserWithInvoiceInfo = UserWithInvoiceInfo.ConvertUserToUserWithInvoiceInfo( workOrder.Requestor.User );
            }
            RequestorPhoneNumber = workOrder.Requestor.Phone.Number;
            AssignedTechnician = workOrder.AssignedTechnician;

            Type = workOrder.Type;
            SubType = workOrder.SubType;
            Category = workOrder.Category;
            Priority = workOrder.Priority;

            //get stored UTC time
            CreatedDate = workOrder.CreatedDate;
            ExpectedCompletionDate = workOrder.ExpectedCompletionDate;
            ExpectedCompletionOverdueAlarmDate = workOrder.ExpectedCompletionOverdueAlarmDate;
            ExpectedCompletionPendingDueAlarmDate = workOrder.ExpectedCompletionPendingDueAlarmDate;
            PolicyDueDate = workOrder.PolicyDueDate;
            PolicyOverdueAlarmDate = workOrder.PolicyOverdueAlarmDate;
            PolicyPendingDueAlarmDate = workOrder.PolicyPendingDueAlarmDate;

            PolicyId = workOrder.PolicyId;
            SLAName = workOrder.SLAName;
            WorkOrderLifecyclePolicyName = workOrder.WorkOrderLifecyclePolicyName;

            _workOrderType = workOrder.GetType();

            // Policy and technician are stored together through one call so that the two always
            // come from the same source.
            SetSkillRoutingPolicy( workOrder.SkillRoutingPolicy, workOrder.SkillRoutingTechnician );
            HasSkillRoutingExecuted = workOrder.HasSkillRoutingExecuted;
        }

        /// <summary>
        /// Returns the Id number of the corresponding WorkOrder
        /// </summary>
        public int WorkOrderId
        {
            get
            {
                return _workOrderId;
            }
        }

        /// <summary>
        /// Returns the exact .NET type object of the corresponding WorkOrder.
        /// </summary>
        public Type WorkOrderType
        {
            get 
            {
                return _workOrderType;
            }
        }

        public UserWithInvoiceInfo RequestorUserWithInvoiceInfo
        {
            get { return _requestorUserWithInvoiceInfo; }
        }

        public User RequestorUser
        {
            set
            {
                // Setting a user goes through SetRequestorUserWithInvoiceInfo, so RequestorName is
                // updated or cleared as described there.
                UserWithInvoiceInfo info = UserWithInvoiceInfo.ConvertUserToUserWithInvoiceInfo( value );
                SetRequestorUserWithInvoiceInfo( info );
            }
        }

        public string RequestorName { get; set; }

        public string RequestorPhoneNumber { get; set; }

        public int? RequestorUserId
        {
            get
            {
                if (RequestorUserWithInvoiceInfo != null)
                {
                    return RequestorUserWithInvoiceInfo.Id;
                }
                return null;
            }
        }

        public int? AssetId { get; set; }

        /// <summary>
        /// This class is immutable. It will not be cloned so the object itself will be referenced.
        /// </summary>
        public DepartmentNumberInfo DepartmentNumber { get; set; }

        /// <summary>
        /// This is the collection of assignments. Only one pending assignment is allowed per work order.
        /// </summary>
        public AssignmentCollection PendingAssignments
        {
            get;
            set;
        }

        public double? Rate { get; set; }

        public double? Hours { get; set; }

        public double? Charge { get; set; }

        public LocationInfo Location { get; set; }

        public DepartmentInfo Department { get; set; }

        public WorkOrderTypeInfo Type { get; set; }

        public WorkOrderTypeInfo SubType { get; set; }

        public WorkOrderTypeInfo Category { get; set; }

        public PriorityInfo Priority { get; set; }

        /// <summary>
        /// Each missing lookup value is passed as a null name, so a partly filled work order still
        /// produces a query.
        /// </summary>
        public PolicyQuery GetPolicyQuery()
        {
            string requestorName = null;
            if (RequestorUserWithInvoiceInfo != null)
            {
                requestorName = RequestorUserWithInvoiceInfo.FullName;
            }

            string priorityName = null;
            if (Priority != null)
            {
                priorityName = Priority.Name;
            }

            string categoryName = null;
            if (Category != null)
            {
                categoryName = Category.Name;
            }

            string subTypeName = null;
            if (SubType != null)
            {
                subTypeName = SubType.Name;
            }

            string typeName = null;
            if (Type != null)
            {
                typeName = Type.Name;
            }

            string locationName = null;
            if (Location != null)
            {
                locationName = Location.Name;
            }

            string departmentName = null;
            if (Department != null)
            {
                departmentName = Department.Name;
            }

            PolicyQuery query = WorkOrder.CreatePolicyQuery( requestorName, departmentName, locationName, typeName, subTypeName, categoryName, priorityName );
            return query;
        }

        public int? PolicyId { get; set; }

        public string SLAName { get; set; }

        public string WorkOrderLifecyclePolicyName { get; set; }

        public DateTime? CreatedDate
        {
            set
            {
                // Unlike the other dates, CreatedDate is stored exactly as given, without
                // ToUniversalTime. Only the getter converts it, to local time.
                _createdDate = value;
            }
            get
            {
                // A null date is returned unchanged.
                if (!_createdDate.HasValue)
                {
                    return _createdDate;
                }
                else
                {
                    return _createdDate.Value.ToLocalTime();
                }
            }
        }

        public DateTime? ExpectedCompletionDate
        {
            set
            {
                // Every date setter converts to universal time and every getter converts to local
                // time. A round trip through set and get therefore returns local time, and the
                // field always holds universal time.
                _expectedCompletionDate = ( value.HasValue ) ? value.Value.ToUniversalTime() : value;
            }
            get
            {
                if (!_expectedCompletionDate.HasValue)
                {
                    return _expectedCompletionDate;
                }
                else
                {
                    return _expectedCompletionDate.Value.ToLocalTime();
                }
            }
        }

        public DateTime? ExpectedCompletionOverdueAlarmDate
        {
            set
            {
                _expectedCompletionOverdueAlarmDate = ( value.HasValue ) ? value.Value.ToUniversalTime() : value;
            }
            get
            {
                if (!_expectedCompletionOverdueAlarmDate.HasValue)
                {
                    return _expectedCompletionOverdueAlarmDate;
                }
                else
                {
                    return _expectedCompletionOverdueAlarmDate.Value.ToLocalTime();
                }
            }
        }

        public DateTime? ExpectedCompletionPendingDueAlarmDate
        {
            set
            {
                _expectedCompletionPendingDueAlarmDate = ( value.HasValue ) ? value.Value.ToUniversalTime() : value;
            }
            get
            {
                if (!_expectedCompletionPendingDueAlarmDate.HasValue)
                {
                    return _expectedCompletionPendingDueAlarmDate;
                }
                else
                {
                    return _expectedCompletionPendingDueAlarmDate.Value.ToLocalTime();
                }
            }
        }

        public DateTime? PolicyDueDate
        {
            set
            {
                _policyDueDate = ( value.HasValue ) ? value.Value.ToUniversalTime() : value;
            }
            get
            {
                if (!_policyDueDate.HasValue)
                {
                    return _policyDueDate;
                }
                else
                {
                    return _policyDueDate.Value.ToLocalTime();
                }
            }
        }

        public DateTime? PolicyOverdueAlarmDate
        {
            set
            {
                _policyOverdueAlarmDate = ( value.HasValue ) ? value.Value.ToUniversalTime() : value;
            }
            get
            {
                if (!_policyOverdueAlarmDate.HasValue)
                {
                    return _policyOverdueAlarmDate;
                }
                else
                {
                    return _policyOverdueAlarmDate.Value.ToLocalTime();
                }
            }
        }

        public DateTime? PolicyPendingDueAlarmDate
        {
            set
            {
                _policyPendingDueAlarmDate = ( value.HasValue ) ? value.Value.ToUniversalTime() : value;
            }
            get
            {
                if (!_policyPendingDueAlarmDate.HasValue)
                {
                    return _policyPendingDueAlarmDate;
                }
                else
                {
                    return _policyPendingDueAlarmDate.Value.ToLocalTime();
                }
            }
        }
        
        public TechnicianInfo AssignedTechnician{get;set;}

        public SkillRoutingPolicy GetSkillRoutingPolicy()
        {
            return _skillRoutingPolicy;
        }

        /// <summary>
        /// Returns true if and only if the underlying work order is new. (i.e. its id is 0)
        /// </summary>
        public bool IsWorkOrderNewAndUnsaved
        {
            get
            {
                // Id 0 is taken to mean the work order has never been saved.
                return ( WorkOrderId == 0 );
            }
        }

        /// <summary>
        /// Returns true if skill routing has been executed for the work order
        /// </summary>
        public bool HasSkillRoutingExecuted { get; set; }

        /// <summary>
        /// Returns the skill routing technician info which determines the routing technician based on the skill routing policy.  If null, there is no
        /// skill routing policy or technician.
        /// </summary>
        public TechnicianInfo SkillRoutingTechnician
        {
            get
            {
                return _skillRoutingTechnician;
            }
        }

        /// <summary>
        /// Returns the skill routing policy name or string.empty if no skill routing policy has been stored.
        /// </summary>
        public string SkillRoutingPolicyName
        {
            get
            {
                if (_skillRoutingPolicy != null)
                {
                    return _skillRoutingPolicy.Name;
                }
                else
                {
                    return string.Empty;
                }
            }
        }

        /// <summary>
        /// Set the skill routing policy.  Also updates the skill routing technician. Pass null for policy and technician to set skill routing fields as null.
        /// </summary>
        /// <param name="policy"></param>
        /// <param name="technician"></param>
        public void SetSkillRoutingPolicy( SkillRoutingPolicy policy, TechnicianInfo technician )
        {
            _skillRoutingPolicy = policy;
            _skillRoutingTechnician = technician;
        }

        /// <summary>
        /// Applies the skill routing technician to the assigned technician field
        /// </summary>
        public void ApplySkillRoutingTechnician()
        {
            // This overwrites the assigned technician even when the skill routing technician is
            // null.
            AssignedTechnician = SkillRoutingTechnician;
        }

        public bool CanSkillRoutingAutoApply
        {
            get
            {
                // Only the names of the two technicians are compared, and null is passed when
                // either technician is absent.
                return WorkOrder.CanSkillRoutingAutoApplyToWorkOrder( ( SkillRoutingTechnician != null ) ? SkillRoutingTechnician.Name : null,
                                                                      ( AssignedTechnician != null ) ? AssignedTechnician.Name : null );
            }
        }

        /// <summary>
        /// Converts a user into a UserWithInvoiceInfo object.  Note that the FullName property generated for this Invoice is of the form
        /// "<firstname> <lastname>" and if firstname and lastname are empty, then UserName is used as the FullName.
        /// </summary>
        /// <param name="user"></param>
        /// <returns></returns>
        public static UserWithInvoiceInfo ConvertUserToUserWithInvoiceInfo( User user )
        {
            return UserWithInvoiceInfo.ConvertUserToUserWithInvoiceInfo( user );
        }

        public void SetRequestorUserWithInvoiceInfo( UserWithInvoiceInfo requestorUserWithInvoiceInfo )
        {
            // Nothing is done when the new value equals the current one, so RequestorName is not
            // overwritten on a no-op set.
            if (!ValueUtility.AreValuesEqual( requestorUserWithInvoiceInfo, _requestorUserWithInvoiceInfo ))
            {
                UserWithInvoiceInfo oldRequestor = _requestorUserWithInvoiceInfo;
                if (requestorUserWithInvoiceInfo == null)
                {
                    // NOTE: In null case we need to make sure we only set the name to null if it has not changed
                    //       otherwise we end up nulling out name typed in the work order edit form
                    if (oldRequestor != null)
                    {
                        // The requestor name is cleared only if it still equals the old user's
                        // full name. This keeps a name that was typed by hand in the edit form.
                        if (RequestorName == oldRequestor.FullName)
                        {
                            RequestorName = null;
                        }
                    }
                    _requestorUserWithInvoiceInfo = requestorUserWithInvoiceInfo;
                }
                else
                {
                    _requestorUserWithInvoiceInfo = requestorUserWithInvoiceInfo;
                    // Choosing a user always replaces RequestorName with that user's full name.
                    RequestorName = requestorUserWithInvoiceInfo.FullName;
                }                
            }
        }

        /// <summary>
        /// Begin an edit on a business object and save its state. Always saves the current values
        /// </summary>
        public void BeginEdit()
        {
            EditableObjectHelper.BeginEdit();
        }

        /// <summary>
        /// End an edit on a business object.
        /// </summary>
        public void EndEdit()
        {
            EditableObjectHelper.EndEdit();
        }

        /// <summary>
        /// Returns a table of the modified properties (shortened names) and their current values. Returns an empty table if nothing has
        /// been modified and not null.
        /// </summary>
        /// <returns></returns>
        public Hashtable GetModifiedValues()
        {
            return EditableObjectHelper.GetModifiedValues();
        }
    }

    /// <summary>
    /// Unlike WorkOrderPolicyFields, this reads and writes the live work order directly and does no
    /// time-zone conversion of dates. Every invoice property indexes line item 0 on each access.
    /// </summary>
    public class WorkOrderPolicyFieldsWrapper : IWorkOrderPolicyFields
    {
        private WorkOrder _workOrder;

        public WorkOrderPolicyFieldsWrapper( WorkOrder workOrder )
        {
            _workOrder = workOrder;
        }

        public int WorkOrderId
        {
            get { return _workOrder.Id; }
        }

        public Type WorkOrderType
        {
            get { return _workOrder.GetType(); }
        }

        public int? AssetId
        {
            get
            {
                return _workOrder.AssetId;
            }
            set
            {
                _workOrder.AssetId = value;
            }
        }

        public double? Rate
        {
            get
            {
                return _workOrder.Invoice.LineItems[0].Rate;
            }
            set
            {
                _workOrder.Invoice.LineItems[0].Rate = value;
            }
        }

        public double? Hours
        {
            get
            {
                return _workOrder.Invoice.LineItems[0].Hours;
            }
            set
            {
                _workOrder.Invoice.LineItems[0].Hours = value;
            }
        }

        public double? Charge
        {
            get
            {
                return _workOrder.Invoice.LineItems[0].Charge;
            }
            set
            {
                _workOrder.Invoice.LineItems[0].Charge = value;
            }
        }

        public DepartmentNumberInfo DepartmentNumber
        {
            get
            {
                return _workOrder.Invoice.LineItems[0].DepartmentNumber;
            }
            set
            {
                _workOrder.Invoice.LineItems[0].DepartmentNumber = value;
            }
        }

        public UserWithInvoiceInfo RequestorUserWithInvoiceInfo
        {
            get
            {
                //Note that this method creates a copy
                return UserWithInvoiceInfo.ConvertUserToUserWithInvoiceInfo( _workOrder.Requestor.User);
            }
        }

        public User RequestorUser
        {
            set
            {
                _workOrder.Requestor.User = value;
            }
        }

        public string RequestorName
        {
            get
            {
                return _workOrder.Requestor.Name;
            }
            set
            {
                _workOrder.Requestor.Name = value;
            }
        }

        public string RequestorPhoneNumber
        {
            get
            {
                return _workOrder.Requestor.Phone.Number;
            }
            set
            {
                _workOrder.Requestor.Phone.Number = value;
            }
        }

        public int? RequestorUserId
        {
            get
            {
                if (_workOrder.Requestor.User != null)
                {
                    return _workOrder.Requestor.User.Id;
                }
                return null;
            }
        }

        public LocationInfo Location
        {
            get
            {
                return _workOrder.Invoice.LineItems[0].Location;
            }
            set
            {
                _workOrder.Invoice.LineItems[0].Location = value;
            }
        }

        public DepartmentInfo Department
        {
            get
            {
                return _workOrder.Invoice.LineItems[0].Department;
            }
            set
            {
                _workOrder.Invoice.LineItems[0].Department = value;
            }
        }

        public WorkOrderTypeInfo Type
        {
            get
            {
                return _workOrder.Type;
            }
            set
            {
                _workOrder.Type = value;
            }
        }

        public WorkOrderTypeInfo SubType
        {
            get
            {
                return _workOrder.SubType;
            }
            set
            {
                _workOrder.SubType = value;
            }
        }

        public WorkOrderTypeInfo Category
        {
            get
            {
                return _workOrder.Category;
            }
            set
            {
                _workOrder.Category = value;
            }
        }

        public Requestor Requestor
        {
            get { return _workOrder.Requestor; }
        }

        public PriorityInfo Priority
        {
            get
            {
                return _workOrder.Priority;
            }
            set
            {
                _workOrder.Priority = value;
            }
        }

        public PolicyQuery GetPolicyQuery()
        {
            return _workOrder.PolicyQuery;
        }

        public int? PolicyId
        {
            get
            {
                return _workOrder.PolicyId;
            }
            set
            {
                _workOrder.PolicyId = value;
            }
        }

        /// <summary>
        ///  Managers can modify WorkOrder.CreatedDate, so we need to expose this property.
        /// </summary>
        public DateTime? CreatedDate
        {
            set
            {
                _workOrder.CreatedDate = value;
            }
            get
            {
                return _workOrder.CreatedDate;
            }
        }

        public DateTime? ExpectedCompletionDate
        {
            set
            {
                _workOrder.ExpectedCompletionDate = value;
            }
            get
            {
                return _workOrder.ExpectedCompletionDate;
            }
        }

        public DateTime? ExpectedCompletionOverdueAlarmDate
        {
            set
            {
                _workOrder.ExpectedCompletionOverdueAlarmDate = value;
            }
            get
            {
                return _workOrder.ExpectedCompletionOverdueAlarmDate;
            }
        }

        public DateTime? ExpectedCompletionPendingDueAlarmDate
        {
            set
            {
                _workOrder.ExpectedCompletionPendingDueAlarmDate = value;
            }
            get
            {
                return _workOrder.ExpectedCompletionPendingDueAlarmDate;
            }
        }

        public DateTime? PolicyDueDate
        {
            set
            {
                _workOrder.PolicyDueDate = value;
            }
            get
            {
                return _workOrder.PolicyDueDate;
            }
        }

        public DateTime? PolicyOverdueAlarmDate
        {
            set
            {
                _workOrder.PolicyOverdueAlarmDate = value;
            }
            get
            {
                return _workOrder.PolicyOverdueAlarmDate;
            }
        }

        public DateTime? PolicyPendingDueAlarmDate
        {
            set
            {
                _workOrder.PolicyPendingDueAlarmDate = value;
            }
            get
            {
                return _workOrder.PolicyPendingDueAlarmDate;
            }
        }

        public string SLAName
        {
            set
            {
                _workOrder.SLAName = value;
            }
            get
            {
                return _workOrder.SLAName;
            }
        }

        public string WorkOrderLifecyclePolicyName
        {
            set
            {
                _workOrder.WorkOrderLifecyclePolicyName = value;
            }
            get
            {
                return _workOrder.WorkOrderLifecyclePolicyName;
            }
        }

        public TechnicianInfo AssignedTechnician
        {
            set
            {
                _workOrder.AssignedTechnician = value;
            }
            get
            {
                return _workOrder.AssignedTechnician;
            }
        }

        public bool IsWorkOrderNewAndUnsaved
        {
            get
            {
                return _workOrder.IsWorkOrderNewAndUnsaved;
            }
        }

        public AssignmentCollection PendingAssignments
        {
            get
            {
                return _workOrder.PendingAssignments;
            }
        }

        public bool HasSkillRoutingExecuted
        {
            get
            {
                return _workOrder.HasSkillRoutingExecuted;
            }
            set
            {
                _workOrder.HasSkillRoutingExecuted = value;
            }
        }

        public TechnicianInfo SkillRoutingTechnician
        {
            get
            {
                return _workOrder.SkillRoutingTechnician;
            }
        }

        public SkillRoutingPolicy GetSkillRoutingPolicy()
        {
            return _workOrder.SkillRoutingPolicy;
        }

        public string SkillRoutingPolicyName
        {
            get
            {
                return _workOrder.SkillRoutingPolicyName;
            }
        }

        /// <summary>
        /// Sets the skill routing policy and name based on the passed policy param.  If the param is null, then the corresponding fields are
        /// set to null also.
        /// </summary>
        /// <param name="policy"></param>
        public void SetSkillRoutingPolicy( SkillRoutingPolicy policy, TechnicianInfo technician )
        {
            _workOrder.SetSkillRoutingPolicy( policy, technician );
        }

        public void ApplySkillRoutingTechnician()
        {
            _workOrder.ApplySkillRoutingTechnician();
        }

        public bool CanSkillRoutingAutoApply
        {
            get
            {
                return WorkOrder.CanSkillRoutingAutoApplyToWorkOrder( ( _workOrder.SkillRoutingTechnician != null ) ? _workOrder.SkillRoutingTechnician.Name : null,
                                                                      ( _workOrder.AssignedTechnician != null ) ? _workOrder.AssignedTechnician.Name : null );
            }
        }

        public User User
        {
            get
            {
                return _workOrder.Requestor.User;
            }
            set
            {
                _workOrder.Requestor.User = value;
            }
        }

        public User GetRequestorUser()
        {
            return _workOrder.Requestor.User;
        }
    }

    /// <summary>
    /// This class implements a work order object as key by overriding its GetHashCode and Equals methods.
    /// </summary>
    public class WorkOrderIdEqualityComparer : IEqualityComparer<WorkOrder>
    {
        #region IEqualityComparer Members

        /// <summary>
        /// Determines whether the specified objects are equal.
        /// </summary>
        /// <param name="x">The first object of type Object to compare.</param>
        /// <param name="y">The second object of type Object to compare.</param>
        /// <returns> true if the specified objects are equal; otherwise, false</returns>
        public bool Equals( WorkOrder x, WorkOrder y )
        {
            // Two nulls are equal, and a null is never equal to a non-null.
            if (x == null && y == null)
            {
                return true;   // as per CLR specification, null == null
            }
            // Equality is by Id alone, so all unsaved work orders with Id 0 compare equal.
            return ( x != null && y != null && ( x.Id == y.Id ) );
        }

        /// <summary>
        /// Returns a hash code for the specified object.
        /// </summary>
        /// <param name="obj"></param>
        /// <returns>A hash code for the specified object.</returns>
        /// <exception cref="ArgumentNullException">
        /// The type of obj is a reference type and obj is null.</exception>
        public int GetHashCode( WorkOrder obj )
        {
            // A null key is rejected here, even though Equals accepts nulls.
            ValueUtility.AssertNotNullObject( "obj", obj );
            return obj.Id.GetHashCode();
        }

        #endregion
    }

    public class WorkOrderLifecycleHelperClass
    {
        /// <summary>
        /// This method returns whether this action is enabled (by searching in the Rules and Actions collections).
        /// </summary>
        /// <param name="rules"></param>
        /// <param name="ruleName"></param>
        /// <param name="actionName"></param>
        public static bool IsActionEnabled( RuleCollection rules, string ruleName, string actionName )
        {
            // The rule and action are looked up by name. These lookups assume both exist, and the
            // result is used without any null check.
            Rule rule = rules.Get( ruleName );
            Action action = rule.Actions.Get( actionName );

            // An action counts as on only when both it and its rule are enabled.
            return rule.IsEnabled && action.IsEnabled;
        }

        /// <summary>
        /// This method enables or disables an action and also sets the rule to be enabled if one of its action is enabled. If the
        /// action is being disabled then we check if there are any other enabled action and if there isn't then we disable the parent
        /// rule as well.
        /// </summary>
        /// <param name="rules"></param>
        /// <param name="isActionEnabled"></param>
        /// <param name="ruleName"></param>
        /// <param name="actionName"></param>
        public static void SetIsActionEnabled( RuleCollection rules, bool isActionEnabled, string ruleName, string actionName )
        {
            Rule rule = rules.Get( ruleName );
            Action action = rule.Actions.Get( actionName );
            action.IsEnabled=isActionEnabled;
            if (isActionEnabled)
            {
                // Enabling any action always enables its parent rule. Without this step an enabled
                // action under a disabled rule would still read as off in IsActionEnabled.
                action.Parent.IsEnabled = true; // since we are enabling an action, enable parent rule if not already enabled
            }
            else
            {
                bool isRuleEnabled = false;
                foreach (Action otherAction in action.Parent.Actions)
                {
                    // The OR accumulates across all actions, so the parent rule stays enabled if
                    // any sibling is still enabled, including actions other than Notify.
                    isRuleEnabled = isRuleEnabled || otherAction.IsEnabled; // disable parent rule only if all actions us no longer enabled
                }
                action.Parent.IsEnabled = isRuleEnabled;
            }
        }
    }

    /// <summary>
    /// This collection of properties is used to provide interaction with a notification action in a WorkOrderLifecyclePolicy. It essentially
    /// hides standard Rule and Action names behind "more appropriately" named properties. It also supports the IEditableObject interface.
    /// </summary>
    public class WorkOrderLifecycleNotifications : IEditableObject
    {
        #region Required Notification Rule Action Constants

        public const string CreatedRuleName = "Created";
        public const string PolicyPendingDueRuleName = "PolicyPendingDue";
        public const string CompletedRuleName = "Completed";
        public const string ExpectedCompletionOverdueRuleName = "ExpectedCompletionOverdue";
        public const string PolicyOverdueRuleName = "PolicyOverdue";
        public const string ModifiedRuleName = "Modified";
        public const string StatusModifiedRuleName = "StatusModified";
        public const string ExpectedCompletionPendingDueRuleName = "ExpectedCompletionPendingDue";
        

        #endregion

        #region Required Notification Action Constants and Properties
        public const string NotifyActionName = "Notify";
        public const string RecipientsPropertyName = "Recipients";
        public const string AssignedTechnicianSymbolName = "AssignedTechnician";
        public const string EscalationTechnicianSymbolName = "EscalationTechnician";
        public const string RequestorSymbolName = "Requestor";
        public const char RecipientSeparator = ';';
        #endregion

        private WrapperClassEditableObjectHelper _editableObject;

        private StringCollection _possibleRecipients;

        /// <summary>
        /// The three supported recipient roles are the only names ever written back to a Recipients
        /// property.
        /// </summary>
        private StringCollection PossibleRecipients
        {
            get
            {
                // The list is built lazily once. Its order sets the order of recipients written
                // back to the Recipients property.
                if (_possibleRecipients == null)
                {
                    _possibleRecipients = new StringCollection();
                    _possibleRecipients.Add( AssignedTechnicianSymbolName );
                    _possibleRecipients.Add( EscalationTechnicianSymbolName );
                    _possibleRecipients.Add( RequestorSymbolName );
                }
                return _possibleRecipients;
            }
        }

        private WorkOrderLifecyclePolicy _policy;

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

        private string _recipient;

        private string Recipient
        {
            get
            {
                return _recipient;
            }
            set
            {
                _recipient = value;
            }
        }

        /// <summary>
        /// Returns the entity type as defined in the Recipient parameter this class was instantiated with.
        /// </summary>
        public BrariVan.Core.BOM.Notification.RecipientType RecipientType
        {
            // Only the Requestor role maps to a user. Every other string, including an unknown one
            // or null, maps to staff.
            get
            {
                if (string.Compare( Recipient, RequestorSymbolName ) == 0)
                {
                    return Notification.RecipientType.User;
                }
                else
                {
                    return Notification.RecipientType.Staff;
                }
            }
        }

        public virtual bool NotifyOfNewWorkOrder
        {
            get
            {
                return WorkOrderLifecycleHelperClass.IsActionEnabled( Policy.Rules, CreatedRuleName, NotifyActionName ) &&
                        IsARecipient( CreatedRuleName );
            }
            set
            {
                SetActionEnabledStateForRecipient( value, CreatedRuleName );
            }
        }

        public virtual bool NotifyOfModifiedWorkOrder
        {
            get
            {
                return WorkOrderLifecycleHelperClass.IsActionEnabled( Policy.Rules, ModifiedRuleName, NotifyActionName ) &&
                        IsARecipient( ModifiedRuleName );
            }
            set
            {
                SetActionEnabledStateForRecipient( value, ModifiedRuleName );
            }
        }

        public virtual bool NotifyOfStatusModified
        {
            get
            {
                return WorkOrderLifecycleHelperClass.IsActionEnabled( Policy.Rules, StatusModifiedRuleName, NotifyActionName ) &&
                        IsARecipient( StatusModifiedRuleName );
            }
            set
            {
                SetActionEnabledStateForRecipient( value, StatusModifiedRuleName );
            }
        }

        public virtual bool NotifyOfExpectedCompletionOverdue
        {
            get
            {
                return WorkOrderLifecycleHelperClass.IsActionEnabled( Policy.Rules, ExpectedCompletionOverdueRuleName, NotifyActionName ) &&
                        IsARecipient( ExpectedCompletionOverdueRuleName );
            }
            set
            {
                SetActionEnabledStateForRecipient( value, ExpectedCompletionOverdueRuleName );
            }
        }

        public virtual bool NotifyOfExpectedCompletionPendingDue
        {
            // This reads as true only when the policy also has a pending-due alarm offset set. The
            // setter ignores the offset, so a value just set to true can still read back as false.
            get
            {
                return WorkOrderLifecycleHelperClass.IsActionEnabled( Policy.Rules, ExpectedCompletionPendingDueRuleName, NotifyActionName ) &&
                        IsARecipient( ExpectedCompletionPendingDueRuleName ) && Policy.IsExpectedCompletionPendingDueAlarmOffsetSet;
            }
            set
            {
                SetActionEnabledStateForRecipient( value, ExpectedCompletionPendingDueRuleName );
            }
        }

        public virtual bool NotifyOfPolicyOverdue
        {
            get
            {
                return WorkOrderLifecycleHelperClass.IsActionEnabled( Policy.Rules, PolicyOverdueRuleName, NotifyActionName ) &&
                        IsARecipient( PolicyOverdueRuleName );
            }
            set
            {
               SetActionEnabledStateForRecipient( value, PolicyOverdueRuleName );
            }
        }

        public virtual bool NotifyOfPolicyPendingDue
        {
            // As with the expected-completion pending-due notice, this also requires the
            // pending-due alarm offset to be set. It therefore may not round-trip through the
            // setter.
            get
            {
                return WorkOrderLifecycleHelperClass.IsActionEnabled( Policy.Rules, PolicyPendingDueRuleName, NotifyActionName ) &&
                        IsARecipient( PolicyPendingDueRuleName ) && Policy.IsPolicyPendingDueAlarmOffsetSet;
            }
            set
            {
                SetActionEnabledStateForRecipient( value, PolicyPendingDueRuleName );
            }
        }

        public virtual bool NotifyOfWorkOrderCompleted
        {
            get
            {
                return WorkOrderLifecycleHelperClass.IsActionEnabled( Policy.Rules, CompletedRuleName, NotifyActionName ) &&
                        IsARecipient( CompletedRuleName );
            }
            set
            {
                SetActionEnabledStateForRecipient( value, CompletedRuleName );
            }
        }

        /// <summary>
        /// This is how we identify which action we are modifying. The setters for the properties above do not know which action
        /// to add or remove the recipient from so this class passes itself down that information.
        /// </summary>
        /// <param name="recipientType"></param>
        public WorkOrderLifecycleNotifications( WorkOrderLifecyclePolicy policy, string recipientType )
        {
            // The edit helper is given this object before the policy and recipient are set. The
            // helper's own behaviour is not shown.
            _editableObject = new WrapperClassEditableObjectHelper( this );
            Recipient = recipientType;
            Policy = policy;
        }

        /// <summary>
        /// This method first gets the Notify action for the named rule and its recipients properties. If the property is not set
        /// it sets the value we are dealing with to empty string ( so that Contains stuff doesnt fail ). Otherwise we look for the
        /// recipient we intend to enable and add that or skip it if its not the recipient we describe, which allows us to disable
        /// the description.
        /// </summary>
        /// <param name="isActionEnabled"></param>
        /// <param name="ruleName"></param>
        private void SetActionEnabledStateForRecipient( bool isActionEnabled, string ruleName )
        {
            Rule rule = Policy.Rules.Get( ruleName );
            Action action = rule.Actions.Get( NotifyActionName );

            string recipientsStr = null;
            action.Properties.TryGetPropertyValue( RecipientsPropertyName, out recipientsStr );

            // A missing property becomes an empty string so that the Contains checks below get
            // false rather than a null reference.
            if (recipientsStr == null)
            {
                recipientsStr = string.Empty;
            }

            StringBuilder newValues = new StringBuilder();

            // Rebuilds the recipient list from the fixed set of possible recipients, so the output
            // keeps their fixed order and holds each of them at most once. Any entry in the stored
            // string that is not one of those three names is dropped on every write.
            foreach (string aRecipient in PossibleRecipients)
            {
                bool isMatch = ( string.Compare( aRecipient, Recipient ) == 0 );
                // This instance's own recipient is written only when enabling. When disabling it
                // is skipped, and that skip is how it is taken out of the list.
                if (isMatch && ( isActionEnabled != false ))
                {
                    newValues.Append( StringUtility.CreateSymbolFromName( Recipient ) );
                    newValues.Append( RecipientSeparator );
                }
                else if (!isMatch && ( recipientsStr.Contains( aRecipient ) ))
                {
                    newValues.Append( StringUtility.CreateSymbolFromName( aRecipient ) );
                    newValues.Append( RecipientSeparator );
                }
            }

            //remove trailing separator
            if (newValues.Length > 0)
            {
                newValues.Remove( newValues.Length - 1, 1 );
            }

            action.Properties.SetPropertyValue( RecipientsPropertyName, newValues.ToString() );

            // The action is disabled only when no recipient is left at all. Turning off one role
            // while others remain leaves the action enabled for them.
            if ((newValues.Length == 0) && !isActionEnabled)
            {
                WorkOrderLifecycleHelperClass.SetIsActionEnabled( Policy.Rules, isActionEnabled, ruleName, NotifyActionName );
            }

            // Enabling a recipient always leaves newValues non-empty, so this branch turns on both
            // the action and its parent rule. A disable that leaves other recipients falls through
            // both branches and changes no enabled flag.
            if ((newValues.Length > 0))
            {
                if (isActionEnabled)
                {
                    WorkOrderLifecycleHelperClass.SetIsActionEnabled( Policy.Rules, isActionEnabled, ruleName, NotifyActionName );
                }
            }
        }

        private bool IsARecipient( string ruleName )
        {
            Rule rule = Policy.Rules.Get( ruleName );
            Action action = rule.Actions.Get( NotifyActionName );

            string recipientsStr = null;
            action.Properties.TryGetPropertyValue( RecipientsPropertyName, out recipientsStr );

            // When the rule has no Recipients property, nobody is a recipient.
            if (recipientsStr == null)
            {
                return false;
            }

            // This looks for the symbol form built from the recipient name, while the rebuild loop
            // looks for the plain name. Both stay consistent only as long as the symbol contains
            // the name.
            return recipientsStr.Contains( StringUtility.CreateSymbolFromName( Recipient ) );
        }

        public void BeginEdit()
        {
            _editableObject.BeginEdit();
        }

        public void CancelEdit()
        {
            _editableObject.CancelEdit();
        }

        public void EndEdit()
        {
            _editableObject.EndEdit();
        }
    }
}
