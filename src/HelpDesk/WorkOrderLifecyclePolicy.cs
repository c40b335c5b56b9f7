namespace BrariVan.Core.BOM.HelpDesk
{
    using System;
    using System.ComponentModel;

    using BrariVan.Core.BOM.Rules;
    using BrariVan.Utility.Common;

    using Action = BrariVan.Core.BOM.Rules.Action;

    /// <summary>
    /// Represents a set of rules to be executed by PolicyService.
    /// </summary>
    [Serializable]
    [GenerateDAO(false, "Rules\\PolicyComponent.hbm.xml")]
    public class WorkOrderLifecyclePolicy : WorkOrderPolicy, IEditableObject
    {
        #region Constants

        /// <summary>
        /// Gets the context to be used with WorkOrderLifecyclePolicy.
        /// </summary>
        public const string ContextName = "WorkOrderLifecycle";

        /// <summary>
        /// Alarm Offset rule property name
        /// </summary>
        public const string AlarmOffsetPropertyName = "AlarmOffset";

        /// <summary>
        /// Required Time To Resolution policy property name
        /// </summary>
        private const string RequiredTimeToResolutionPropertyName = "RequiredTimeToResolution";

        /// <summary>
        /// Expected Time To Resolution policy property name
        /// </summary>
        private const string ExpectedTimeToResolutionPropertyName = "ExpectedTimeToResolution";

        /// <summary>
        /// The obey operating schedule policy property name
        /// </summary>
        private const string ShouldObeyOperatingSchedulePropertyName = "ShouldObeyOperatingSchedule";

        #endregion

        #region Fields

        /// <summary>
        /// The default alarm offset used for overdue and pending rules
        /// </summary> 
        private static readonly TimeSpan DefaultAlarmOffset = new TimeSpan(0, 0, 0, 0);

        /// <summary>
        /// The required time to resolution default value, used for comparing the modified version of this field.
        /// </summary>
        public static readonly TimeSpan RequiredTimeToResolutionNotDefined = new TimeSpan(0, 0, 0, 0, 0);

        /// <summary>
        /// The expected time to resolution default value, used for comparing the modified version of this field.
        /// </summary>
        public static readonly TimeSpan ExpectedTimeToResolutionNotDefined = new TimeSpan(0, 0, 0, 0, 0);

        /// <summary>
        /// Used to check if the pending due ahead alam offset value is set or not.
        /// </summary>
        private static TimeSpan UnSetTimeSpan = new TimeSpan(0);

        /// <summary>
        /// Helper object to support IEditableObject in this use-case.
        /// </summary>
        private EditableObjectHelper _editableObjectHelper;

        /// <summary>
        /// The service level agreement which created this policy.
        /// </summary>
        private ServiceLevelAgreement _serviceLevelAgreement;

        /// <summary>
        /// The change handler for the PropertyChanged event.
        /// </summary>
        [NonSerialized]
        private PropertyChangedEventHandler _changed;

        /// <summary>
        /// Contains notification recipients for the rule defined by this policy.
        /// </summary>       
        private WorkOrderLifecycleNotificationsRecipients _notifications;

        /// <summary>
        /// Contains escalations for the rule defined by this policy.
        /// </summary>
        private WorkOrderLifecyclePolicyEscalations _escalations;
        #endregion

        #region events

        /// <summary>
        /// Event raised when properties are changed.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged
        {
            // The add and remove accessors update the handler list without a lock. Each pass reads
            // the current delegate, builds the combined or reduced delegate, and swaps it in only
            // if no other thread replaced _changed in the meantime. If another thread did, the
            // loop retries with the newer value, so concurrent subscribers are never lost.
            add 
            {
                PropertyChangedEventHandler enentMethod = _changed;
                PropertyChangedEventHandler eventMethod2;
                do
                {
                    // Keep the snapshot that the compare-exchange checks against. Loop termination
                    // depends on comparing the returned value with this exact reference.
                    eventMethod2 = enentMethod;
                    PropertyChangedEventHandler handler3 = (PropertyChangedEventHandler)Delegate.Combine(eventMethod2, value);
                    enentMethod = System.Threading.Interlocked.CompareExchange(ref _changed, handler3, eventMethod2);
                }
                while (enentMethod != eventMethod2);
            }
            // This mirrors the add accessor but uses Delegate.Remove. Removing a handler that was
            // never added leaves the list unchanged, and the loop still ends after one pass.
            remove 
            {
                PropertyChangedEventHandler enentMethod = _changed;
                PropertyChangedEventHandler eventMethod2;
                do
                {
                    eventMethod2 = enentMethod;
                    PropertyChangedEventHandler handler3 = (PropertyChangedEventHandler) Delegate.Remove(eventMethod2, value);
                    enentMethod = System.Threading.Interlocked.CompareExchange(ref _changed, handler3, eventMethod2);
                } 
                while (enentMethod != eventMethod2);
            }
        }
        #endregion

        #region Constructors
        #region private

        /// <summary>
        /// Initializes a new instance of the WorkOrderLifecyclePolicy class.
        /// </summary>
        public WorkOrderLifecyclePolicy()
        {
            // The helper is created before anything else because BeginEdit, CancelEdit and EndEdit
            // forward to it unconditionally.
            this._editableObjectHelper = new EditableObjectHelper(this);

            //Set the context to the context name for work order lifecycle.
            this.Context = ContextName;
        }

        /// <summary>
        /// Constructor to be used by the database to retrieve objects.
        /// </summary>
        /// <param name = "shouldInitialize">Whether defaults should be initialized.</param>
        public WorkOrderLifecyclePolicy(bool shouldInitialize) : this()
        {
            // Only new policies get the default rule set. A policy built with false starts with no
            // rules, so the alarm offset and escalation accessors depend on rules supplied by some
            // other means.
            if (shouldInitialize)
            {
                // initialize the rules
                this.AddRule("Created", "Notify");
                // The rule names given here are the same literals the alarm offset and escalation
                // accessors look up. Renaming one on only one side breaks the lookup.
                this.AddRule("Modified", "Notify");
                this.AddRule("StatusModified", "Notify");
                // The four time-based rules carry both Escalate and Notify actions. AddRule also
                // gives each of them an AlarmOffset property through AssignDefaultRuleProperties.
                this.AddRule("ExpectedCompletionPendingDue", "Escalate", "Notify");
                this.AddRule("ExpectedCompletionOverdue", "Escalate", "Notify");
                this.AddRule("PolicyPendingDue", "Escalate", "Notify");
                this.AddRule("PolicyOverdue", "Escalate", "Notify");
                // Every rule and action added here starts disabled. The notification defaults
                // below are what switch selected behaviour on.
                this.AddRule("Completed", "Notify");

                // make sure policy properties are set.
                this.RequiredTimeToResolution = RequiredTimeToResolutionNotDefined;
                // Both resolution times are written explicitly as zero, which the NotDefined
                // fields treat as meaning no target is set. Their properties therefore exist in
                // storage rather than being absent.
                this.ExpectedTimeToResolution = ExpectedTimeToResolutionNotDefined;

                // Set various defaults
                this.Notifications.AssignedTechnicianNotifications.NotifyOfNewWorkOrder = true;
                // These defaults are applied after the rules exist, because the notification
                // objects are built against this policy and its rules.
                this.Notifications.AssignedTechnicianNotifications.NotifyOfModifiedWorkOrder = true;
                this.Notifications.AssignedTechnicianNotifications.NotifyOfWorkOrderCompleted = true;
                this.Notifications.RequestorNotifications.NotifyOfNewWorkOrder = true;
                this.Notifications.RequestorNotifications.NotifyOfWorkOrderCompleted = true;
                // By default, only overdue events reach the escalation technician. Pending-due
                // events and changes do not.
                this.Notifications.EscalateToTechnicianNotifications.NotifyOfExpectedCompletionOverdue = true;
                this.Notifications.EscalateToTechnicianNotifications.NotifyOfPolicyOverdue = true;
            }
        }
        #endregion
        #endregion

        #region Properties

        /// <summary>
        /// Gets the Notifications which apply to the three work order roles.
        /// </summary>
        /// <value>A WorkOrderLifecycleNotificationsRecipients.</value>       
        public WorkOrderLifecycleNotificationsRecipients Notifications
        {
            get
            {
                // The notification object is created lazily on first access and bound to this
                // policy. Every later access returns the same instance.
                if (this._notifications == null)
                {
                    this._notifications = new WorkOrderLifecycleNotificationsRecipients(this);
                }

                return this._notifications;
            }
        }
        /// <summary>
        /// Gets escalations.
        /// </summary>
        /// <value>The escalations.</value>       
        public WorkOrderLifecyclePolicyEscalations Escalations
        {
            get
            {
                // The escalation object is created lazily in the same way as Notifications, so
                // both stay tied to this policy instance.
                if (this._escalations == null)
                {
                    this._escalations = new WorkOrderLifecyclePolicyEscalations(this);
                }

                return this._escalations;
            }
        }
        /// <summary>
        /// Gets or sets the service level agreement that this policy is a part of.
        /// </summary>
        /// <value>A Service Level Agreement.</value>
        public virtual ServiceLevelAgreement ServiceLevelAgreement
        {
            get
            {
                return this._serviceLevelAgreement;
            }

            // The setter is private, so only this class can change the owning agreement. The
            // change event is raised only when the value actually differs.
            private set
            {
                if (!ValueUtility.AreValuesEqual(value, this._serviceLevelAgreement))
                {
                    this._serviceLevelAgreement = value;
                    this.NotifyPropertyChanged("ServiceLevelAgreement");
                }
            }
        }
        /// <summary>
        /// Gets or sets the required overall time to resolution.
        /// </summary>
        /// <value>The required time to resolution.</value>
        public virtual TimeSpan RequiredTimeToResolution
        {
            get
            {
                string propertyValue = null;
                TimeSpan requiredTimeToResolution;
                // A missing property yields the zero NotDefined value rather than an error. A
                // stored value that is not valid TimeSpan text makes TimeSpan.Parse throw.
                if (this.Properties.TryGetPropertyValue(RequiredTimeToResolutionPropertyName, out propertyValue))
                {
                    requiredTimeToResolution = TimeSpan.Parse(propertyValue);
                }
                else
                {
                    requiredTimeToResolution = RequiredTimeToResolutionNotDefined;
                }

                return requiredTimeToResolution;
            }

            set
            {
                // The value is stored as TimeSpan text, for example "1.02:30:00", and
                // TimeSpan.Parse in the getter reads it back.
                this.Properties.SetPropertyValue(RequiredTimeToResolutionPropertyName, value.ToString());
            }
        }
        /// <summary>
        /// Gets or sets the Required Time To Resolution - Days part
        /// </summary>
        /// <value>The Required Time To Resolution - Days part.</value>
        public virtual int RequiredTimeToResolutionDays
        {
            get
            {
                return this.RequiredTimeToResolution.Days;
            }

            set
            {
                // The value is rebuilt from days, hours and minutes with seconds set to zero, so
                // any seconds or milliseconds are dropped. For example, 1.02:30:45 with Days set
                // to 3 becomes 3.02:30:00.
                TimeSpan newRequiredTimeToResolutionInDays = new TimeSpan(value, 
                                                                                     this.RequiredTimeToResolution.Hours, 
                                                                                     this.RequiredTimeToResolution.Minutes, 
                                                                                     0);
                this.Properties.SetPropertyValue(RequiredTimeToResolutionPropertyName, newRequiredTimeToResolutionInDays.ToString());
            }
        }
        /// <summary>
        /// Gets or sets the Required Time To Resolution - Hours part
        /// </summary>
        /// <value> Required Time To Resolution - Hours part.</value>
        public virtual int RequiredTimeToResolutionHours
        {
            get
            {
                return this.RequiredTimeToResolution.Hours;
            }

            set
            {
                // Out-of-range parts are normalised by TimeSpan rather than rejected. For example,
                // 0 days with Hours set to 25 gives 1.01:00:00, so the Days part also changes.
                TimeSpan newRequiredTimeToResolutionInHours = new TimeSpan(this.RequiredTimeToResolution.Days, 
                                                                                      value, 
                                                                                      this.RequiredTimeToResolution.Minutes, 
                                                                                      0);
                this.Properties.SetPropertyValue(RequiredTimeToResolutionPropertyName, newRequiredTimeToResolutionInHours.ToString());
            }
        }
        /// <summary>
        /// Gets or sets the Required Time To Resolution - Minutes part.
        /// </summary>
        /// <value>The Required Time To Resolution - Minutes part.</value>
        public virtual int RequiredTimeToResolutionMinutes
        {
            get
            {
                return this.RequiredTimeToResolution.Minutes;
            }

            set
            {
                // Minutes above 59 carry into hours. For example, 0.01:00:00 with Minutes set to
                // 90 gives 0.02:30:00.
                TimeSpan newRequiredtTimeToResolutionInMinutes = new TimeSpan(this.RequiredTimeToResolution.Days, 
                                                                                    this.RequiredTimeToResolution.Hours, 
                                                                                    value, 
                                                                                    0);
                this.Properties.SetPropertyValue(RequiredTimeToResolutionPropertyName, newRequiredtTimeToResolutionInMinutes.ToString());
            }
        }
        /// <summary>
        /// Gets or sets the expected overall time to resolution.
        /// </summary>
        /// <value>The  expected time to resolution.</value>
        public virtual TimeSpan ExpectedTimeToResolution
        {
            get
            {
                string propertyValue = null;
                TimeSpan expectedTimeToResolution;
                // Expected time to resolution follows the same storage rule as the required time.
                // An absent property means zero, meaning not defined.
                if (this.Properties.TryGetPropertyValue(ExpectedTimeToResolutionPropertyName, out propertyValue))
                {
                    expectedTimeToResolution = TimeSpan.Parse(propertyValue);
                }
                else
                {
                    expectedTimeToResolution = ExpectedTimeToResolutionNotDefined;
                }

                return expectedTimeToResolution;
            }

            set
            {
                this.Properties.SetPropertyValue(ExpectedTimeToResolutionPropertyName, value.ToString());
            }
        }
        /// <summary>
        /// Gets or sets the Expected Time To Resolution - Days part
        /// </summary>
        /// <value>The Expected Time To Resolution - Days part.</value>
        public virtual int ExpectedTimeToResolutionDays
        {
            get
            {
                return this.ExpectedTimeToResolution.Days;
            }

            set
            {
                // The value is rebuilt with seconds set to zero, as in the required-time setters.
                // For example, 0.04:15:20 with Days set to 2 becomes 2.04:15:00.
                TimeSpan newExpectedTimeToResolutionInDays = new TimeSpan(value, 
                                                                                     this.ExpectedTimeToResolution.Hours, 
                                                                                     this.ExpectedTimeToResolution.Minutes, 
                                                                                     0);
                this.Properties.SetPropertyValue(ExpectedTimeToResolutionPropertyName, newExpectedTimeToResolutionInDays.ToString());
            }
        }
        /// <summary>
        /// Gets or sets the Expected Time To Resolution - Hours part
        /// </summary>
        /// <value> Expected Time To Resolution - Hours part.</value>
        public virtual int ExpectedTimeToResolutionHours
        {
            get
            {
                return this.ExpectedTimeToResolution.Hours;
            }

            set
            {
                // Hours above 23 roll over into the Days part. For example, setting 30 hours on 0
                // days gives 1.06:00:00.
                TimeSpan newExpectedTimeToResolutionInHours = new TimeSpan(this.ExpectedTimeToResolution.Days, 
                                                                                      value, 
                                                                                      this.ExpectedTimeToResolution.Minutes, 
                                                                                      0);
                this.Properties.SetPropertyValue(ExpectedTimeToResolutionPropertyName, newExpectedTimeToResolutionInHours.ToString());
            }
        }
     
        /// <summary>
        /// Gets or sets the Expected Time To Resolution - Minutes part.
        /// </summary>
        /// <value>The Expected Time To Resolution - Minutes part.</value>
        public virtual int ExpectedTimeToResolutionMinutes
        {
            get
            {
                return this.ExpectedTimeToResolution.Minutes;
            }

            set
            {
                // Minutes above 59 roll over into hours in the same way.
                TimeSpan newExpectedtTimeToResolutionInMinutes = new TimeSpan(this.ExpectedTimeToResolution.Days, 
                                                                                    this.ExpectedTimeToResolution.Hours, 
                                                                                    value, 
                                                                                    0);
                this.Properties.SetPropertyValue(ExpectedTimeToResolutionPropertyName, newExpectedtTimeToResolutionInMinutes.ToString());
            }
        }
        /// <summary>
        /// Gets or sets whether to obey the operating schedule for determining whether a task is overdue.
        /// </summary>
        /// <value>Whether to obey the operating schedule for determining whether a task is overdue.</value>
        public virtual bool ShouldObeyOperatingSchedule
        {
            get
            {
                // ShouldObeyOperatingSchedule and ShouldOverrideOperatingSchedule share this one
                // stored property. When it is absent, the schedule is obeyed.
                var property = this.Properties[ShouldObeyOperatingSchedulePropertyName];
                if (property == null)
                {
                    // default is true
                    return true;
                }

                // The stored text comes from bool.ToString, so it is "True" or "False". bool.Parse
                // accepts those values regardless of case.
                return bool.Parse(property.Value);
            }

            set
            {
                var property = this.Properties[ShouldObeyOperatingSchedulePropertyName];
                // The property is added on first write rather than updated, because new policies
                // never create it in the constructor.
                if (property == null)
                {
                    var newProperty = new PolicyComponentProperty(ShouldObeyOperatingSchedulePropertyName, value.ToString());
                    this.Properties.Add(newProperty);
                }
                else
                {
                    property.Value = value.ToString();
                }
            }
        }

        /// <summary>
        /// Gets or sets whether to ignore the operating schedule for determining whether a task is overdue.
        /// </summary>
        /// <value>Whether to ignore the operating schedule for determining whether a task is overdue.</value>
        /// <remarks>This is an inverse of the ShouldObeyOperatingSchedule member and is only for user interface convenience.</remarks>
        public virtual bool ShouldOverrideOperatingSchedule
        {
            get
            {
                // This is the inverse view of the same property. An absent property reads as false
                // here and as true through ShouldObeyOperatingSchedule.
                var property = this.Properties[ShouldObeyOperatingSchedulePropertyName];
                if (property == null)
                {
                    // default is false
                    return false;
                }

                return !bool.Parse(property.Value);
            }

            set
            {
                // The value is inverted before it is stored, so the stored property always holds
                // the obey flag, never the override flag.
                bool obeyOperatingSchedule = !value;

                var property = this.Properties[ShouldObeyOperatingSchedulePropertyName];
                if (property == null)
                {
                    var newProperty = new PolicyComponentProperty(ShouldObeyOperatingSchedulePropertyName, obeyOperatingSchedule.ToString());
                    this.Properties.Add(newProperty);
                }
                else
                {
                    property.Value = obeyOperatingSchedule.ToString();
                }
            }
        }

        /// <summary>
        ///  Gets or sets the Expected Completion Overdue Alarm Offset - Days part.
        /// </summary>
        /// <value>The Expected Completion Overdue Alarm Offset - Days part.</value>
        public virtual int ExpectedCompletionOverdueAlarmOffsetDays
        {
            get
            {
                // The rule name must match a rule created with an AlarmOffset property. Only the
                // four time-based rules named in AssignDefaultRuleProperties get one.
                return this.GetAlarmOffsetDays("ExpectedCompletionOverdue");
            }

            set
            {
                this.SetAlarmOffsetDays(value, "ExpectedCompletionOverdue");
            }
        }
        /// <summary>
        ///  Gets or sets the Expected Completion Overdue Alarm Offset - Hours part.
        /// </summary>
        /// <value>The  Expected Completion Overdue Alarm Offset - Hours part.</value>
        public virtual int ExpectedCompletionOverdueAlarmOffsetHours
        {
            get
            {
                return this.GetAlarmOffsetHours("ExpectedCompletionOverdue");
            }

            set
            {
                this.SetAlarmOffsetHours(value, "ExpectedCompletionOverdue");
            }
        }
        /// <summary>
        ///  Gets or sets the Expected Completion Overdue Alarm Offset - Minutes part.
        /// </summary>
        /// <value>The Expected Completion Overdue Alarm Offset - Minutes part.</value>
        public virtual int ExpectedCompletionOverdueAlarmOffsetMinutes
        {
            get
            {
                return this.GetAlarmOffsetMinutes("ExpectedCompletionOverdue");
            }

            set
            {
                this.SetAlarmOffsetMinutes(value, "ExpectedCompletionOverdue");
            }
        }
        /// <summary>
        ///  Gets or sets the Expected Completion PendingDue Alarm Offset - Days part.
        /// </summary>
        /// <value>The Expected Completion PendingDue Alarm Offset - Days part.</value>
        public virtual int ExpectedCompletionPendingDueAlarmOffsetDays
        {
            get
            {
                return this.GetAlarmOffsetDays("ExpectedCompletionPendingDue");
            }

            set
            {
                this.SetAlarmOffsetDays(value, "ExpectedCompletionPendingDue");
            }
        }
        /// <summary>
        ///  Gets or sets the Expected Completion PendingDue Alarm Offset - Hours part.
        /// </summary>
        /// <value>The  Expected Completion PendingDue Alarm Offset - Hours part.</value>
        public virtual int ExpectedCompletionPendingDueAlarmOffsetHours
        {
            get
            {
                return this.GetAlarmOffsetHours("ExpectedCompletionPendingDue");
            }

            set
            {
                this.SetAlarmOffsetHours(value, "ExpectedCompletionPendingDue");
            }
        }
        /// <summary>
        ///  Gets or sets the Expected Completion PendingDue Alarm Offset - Minutes part.
        /// </summary>
        /// <value>The Expected Completion PendingDue Alarm Offset - Minutes part.</value>
        public virtual int ExpectedCompletionPendingDueAlarmOffsetMinutes
        {
            get
            {
                return this.GetAlarmOffsetMinutes("ExpectedCompletionPendingDue");
            }

            set
            {
                this.SetAlarmOffsetMinutes(value, "ExpectedCompletionPendingDue");
            }
        }
        /// <summary>
        ///  Gets or sets the Expected Completion PendingDue Alarm Offset.
        /// </summary>
        /// <value>The Expected Completion PendingDue Alarm Offset.</value>
        public TimeSpan ExpectedCompletionPendingDueAlarmOffset
        {
            get
            {
                // The getter reads the whole offset, including any seconds that the day, hour and
                // minute setters would drop.
                return this.GetAlarmOffset("ExpectedCompletionPendingDue");
            }

            set
            {
                this.SetAlarmOffset("ExpectedCompletionPendingDue", value);
            }
        }
        /// <summary>
        ///  Gets whether the ExpectedCompletionPendingDueAlarmOffset value is set or not.
        /// </summary>
        /// <value>True if the ExpectedCompletionPendingDueAlarmOffset differs from an empty time span; otherwise false.</value>
        public bool IsExpectedCompletionPendingDueAlarmOffsetSet
        {
            get
            {
                // A zero offset counts as unset. An offset that was deliberately set to zero
                // therefore cannot be told apart from one that was never set.
                bool isSet = !this.ExpectedCompletionPendingDueAlarmOffset.Equals(UnSetTimeSpan);
                return isSet;
            }
        }
        /// <summary>
        ///  Gets or sets the Policy Overdue Alarm Offset - Days part.
        /// </summary>
        /// <value>The  Policy Overdue Alarm Offset - Days part.</value>
        public virtual int PolicyOverdueAlarmOffsetDays
        {
            get
            {
                return this.GetAlarmOffsetDays("PolicyOverdue");
            }

            set
            {
                this.SetAlarmOffsetDays(value, "PolicyOverdue");
            }
        }
        /// <summary>
        ///  Gets or sets the  Policy Overdue Alarm Offset - Hours part.
        /// </summary>
        /// <value>The  Policy Overdue Alarm Offset - Hours part.</value>
        public virtual int PolicyOverdueAlarmOffsetHours
        {
            get
            {
                return this.GetAlarmOffsetHours("PolicyOverdue");
            }

            set
            {
                this.SetAlarmOffsetHours(value, "PolicyOverdue");
            }
        }
        /// <summary>
        ///  Gets or sets the  Policy Overdue Alarm Offset - Minutes part.
        /// </summary>
        /// <value>The  Policy Overdue Alarm Offset - Minutes part.</value>
        public virtual int PolicyOverdueAlarmOffsetMinutes
        {
            get
            {
                return this.GetAlarmOffsetMinutes("PolicyOverdue");
            }

            set
            {
                this.SetAlarmOffsetMinutes(value, "PolicyOverdue");
            }
        }
        #region Overloaded Rule ShouldEscalate for Time Related Rule PolicyPendingDue
        /// <summary>
        ///  Gets or sets whether or not the policy should escalate the policy in the PolicyPendingDue rule.
        /// </summary>
        /// <value> If set to true the policy will escalate in the PolicyPendingDue rule.</value>
        public virtual bool ShouldEscalatePolicyPendingDue
        {
            get
            {
                // This reads the enabled flag of the Escalate action inside the PolicyPendingDue
                // rule, not a separate stored property.
                return WorkOrderLifecycleHelperClass.IsActionEnabled(this.Rules, "PolicyPendingDue", "Escalate");
            }

            set
            {
                // The value is written to the same Escalate action that the getter reads, so the
                // flag persists as part of the rule.
                WorkOrderLifecycleHelperClass.SetIsActionEnabled(this.Rules, value, "PolicyPendingDue", "Escalate");
            }
        }
        #endregion
        /// <summary>
        ///  Gets or sets the  Policy Pending Due Alarm Offset -Days part.
        /// </summary>
        /// <value>The  Policy Pending Due Alarm Offset - Days part.</value>
        public virtual int PolicyPendingDueAlarmOffsetDays
        {
            get
            {
                return this.GetAlarmOffsetDays("PolicyPendingDue");
            }

            set
            {
                this.SetAlarmOffsetDays(value, "PolicyPendingDue");
            }
        }
        /// <summary>
        ///  Gets or sets the  Policy Pending Due Alarm Offset -Hours part.
        /// </summary>
        /// <value>The  Policy Pending Due Alarm Offset - Hours part.</value>
        public virtual int PolicyPendingDueAlarmOffsetHours
        {
            get
            {
                return this.GetAlarmOffsetHours("PolicyPendingDue");
            }

            set
            {
                this.SetAlarmOffsetHours(value, "PolicyPendingDue");
            }
        }
        /// <summary>
        ///  Gets or sets the  Policy Pending Due Alarm Offset -Minutes part.
        /// </summary>
        /// <value>The  Policy Pending Due Alarm Offset - Minutes part.</value>
        public virtual int PolicyPendingDueAlarmOffsetMinutes
        {
            get
            {
                return this.GetAlarmOffsetMinutes("PolicyPendingDue");
            }

            set
            {
                this.SetAlarmOffsetMinutes(value, "PolicyPendingDue");
            }
        }

        /// <summary>
        ///  Gets or sets the Policy PendingDue Alarm Offset.
        /// </summary>
        /// <value>The Policy PendingDue Alarm Offset.</value>
        public TimeSpan PolicyPendingDueAlarmOffset
        {
            get
            {
                return this.GetAlarmOffset("PolicyPendingDue");
            }

            set
            {
                this.SetAlarmOffset("PolicyPendingDue", value);
            }
        }

        /// <summary>
        /// Gets whether the PolicyPendingDueAlarmOffset value is set or not.
        /// </summary>
        /// <value>True if the PolicyPendingDueAlarmOffset differs from an empty time span; otherwise false.</value>
        public bool IsPolicyPendingDueAlarmOffsetSet
        {
            get
            {
                // The same zero-means-unset rule applies here as for the expected completion
                // offset.
                bool isSet = !this.PolicyPendingDueAlarmOffset.Equals(UnSetTimeSpan);
                return isSet;
            }
        }
        #endregion

        #region Public Methods and Operators

        /// <summary>
        /// Equality depends only on Id, so two distinct objects with the same Id compare equal.
        /// This includes objects whose Id has not yet been assigned.
        /// </summary>
        public override bool Equals(Object obj)
        {
            var other = obj as WorkOrderLifecyclePolicy;

            if (other == null)
            {
                return false;
            }

            return this.Id.Equals(other.Id);
        }

        public override int GetHashCode()
        {
            // The hash comes from Id. If an instance's Id changes while it is in a hash-based
            // collection, it can no longer be found there.
            return this.Id.GetHashCode();
        }

        public override string ToString()
        {
            return "WorkOrderLifecyclePolicy:" + this.Id;
        }
        /// <summary>
        /// Overwrites this service event policy with the source policy provided
        /// </summary>
        /// <param name="sourcePolicy">The other policy</param>
        public override void CopyTo(PolicyComponent sourcePolicy)
        {
            // The base class copies first, then the fields specific to this class. Values flow
            // from sourcePolicy, held in target, into this instance.
            base.CopyTo(sourcePolicy);

            var target = sourcePolicy as WorkOrderLifecyclePolicy;

            // If sourcePolicy is not a WorkOrderLifecyclePolicy, only the base part is copied.
            if (target != null)
            {
                //Copy AssignedTechnicianNotifications
                this.Notifications.AssignedTechnicianNotifications.NotifyOfExpectedCompletionOverdue =
           target.Notifications.AssignedTechnicianNotifications.NotifyOfExpectedCompletionOverdue;
                // Each recipient group and each event flag is copied one by one. A new flag added
                // to the notification classes needs its own line here.
                this.Notifications.AssignedTechnicianNotifications.NotifyOfExpectedCompletionPendingDue =
                    target.Notifications.AssignedTechnicianNotifications.NotifyOfExpectedCompletionPendingDue;
                this.Notifications.AssignedTechnicianNotifications.NotifyOfModifiedWorkOrder =
                    target.Notifications.AssignedTechnicianNotifications.NotifyOfModifiedWorkOrder;
                this.Notifications.AssignedTechnicianNotifications.NotifyOfNewWorkOrder =
                    target.Notifications.AssignedTechnicianNotifications.NotifyOfNewWorkOrder;
                this.Notifications.AssignedTechnicianNotifications.NotifyOfPolicyOverdue =
                    target.Notifications.AssignedTechnicianNotifications.NotifyOfPolicyOverdue;
                this.Notifications.AssignedTechnicianNotifications.NotifyOfPolicyPendingDue =
                    target.Notifications.AssignedTechnicianNotifications.NotifyOfPolicyPendingDue;
                this.Notifications.AssignedTechnicianNotifications.NotifyOfStatusModified =
                   target.Notifications.AssignedTechnicianNotifications.NotifyOfStatusModified;
                this.Notifications.AssignedTechnicianNotifications.NotifyOfWorkOrderCompleted =
                    target.Notifications.AssignedTechnicianNotifications.NotifyOfWorkOrderCompleted;
                // Copy RequestorNotifications
                this.Notifications.RequestorNotifications.NotifyOfExpectedCompletionOverdue =
                    target.Notifications.RequestorNotifications.NotifyOfExpectedCompletionOverdue;
                this.Notifications.RequestorNotifications.NotifyOfExpectedCompletionPendingDue =
                    target.Notifications.RequestorNotifications.NotifyOfExpectedCompletionPendingDue;
                this.Notifications.RequestorNotifications.NotifyOfModifiedWorkOrder =
                    target.Notifications.RequestorNotifications.NotifyOfModifiedWorkOrder;
                this.Notifications.RequestorNotifications.NotifyOfNewWorkOrder =
                    target.Notifications.RequestorNotifications.NotifyOfNewWorkOrder;
                this.Notifications.RequestorNotifications.NotifyOfPolicyOverdue =
                    target.Notifications.RequestorNotifications.NotifyOfPolicyOverdue;
                this.Notifications.RequestorNotifications.NotifyOfPolicyPendingDue =
                    target.Notifications.RequestorNotifications.NotifyOfPolicyPendingDue;
                this.Notifications.RequestorNotifications.NotifyOfStatusModified =
                   target.Notifications.RequestorNotifications.NotifyOfStatusModified;
                this.Notifications.RequestorNotifications.NotifyOfWorkOrderCompleted =
                    target.Notifications.RequestorNotifications.NotifyOfWorkOrderCompleted;

                //Copy EscalateToTechnicianNotifications
                this.Notifications.EscalateToTechnicianNotifications.NotifyOfExpectedCompletionOverdue =
                    target.Notifications.EscalateToTechnicianNotifications.NotifyOfExpectedCompletionOverdue;
                this.Notifications.EscalateToTechnicianNotifications.NotifyOfExpectedCompletionPendingDue =
                    target.Notifications.EscalateToTechnicianNotifications.NotifyOfExpectedCompletionPendingDue;
                this.Notifications.EscalateToTechnicianNotifications.NotifyOfModifiedWorkOrder =
                    target.Notifications.EscalateToTechnicianNotifications.NotifyOfModifiedWorkOrder;
                this.Notifications.EscalateToTechnicianNotifications.NotifyOfNewWorkOrder =
                    target.Notifications.EscalateToTechnicianNotifications.NotifyOfNewWorkOrder;
                this.Notifications.EscalateToTechnicianNotifications.NotifyOfPolicyOverdue =
                    target.Notifications.EscalateToTechnicianNotifications.NotifyOfPolicyOverdue;
                this.Notifications.EscalateToTechnicianNotifications.NotifyOfPolicyPendingDue =
                    target.Notifications.EscalateToTechnicianNotifications.NotifyOfPolicyPendingDue;
                this.Notifications.EscalateToTechnicianNotifications.NotifyOfStatusModified =
                    target.Notifications.EscalateToTechnicianNotifications.NotifyOfStatusModified;
                this.Notifications.EscalateToTechnicianNotifications.NotifyOfWorkOrderCompleted =
                    target.Notifications.EscalateToTechnicianNotifications.NotifyOfWorkOrderCompleted;
                //Copy Escalations
                this.Escalations.ShouldEscalateExpectedCompletionOverdue =
                    target.Escalations.ShouldEscalateExpectedCompletionOverdue;
                // ShouldEscalatePolicyPendingDue is not copied in this group. It is copied further
                // down through the rule's Escalate action.
                this.Escalations.ShouldEscalateExpectedCompletionPendingDue =
                    target.Escalations.ShouldEscalateExpectedCompletionPendingDue;
                this.Escalations.ShouldEscalatePolicyOverdue = target.Escalations.ShouldEscalatePolicyOverdue;

                //Copy Policy properties
                this.ExpectedCompletionOverdueAlarmOffsetDays = target.ExpectedCompletionOverdueAlarmOffsetDays;
                this.ExpectedCompletionOverdueAlarmOffsetHours = target.ExpectedCompletionOverdueAlarmOffsetHours;
                this.ExpectedCompletionOverdueAlarmOffsetMinutes = target.ExpectedCompletionOverdueAlarmOffsetMinutes;
                // The whole offset is copied first, and then the Days, Hours and Minutes setters
                // rewrite it. Because those setters zero the seconds, the final value keeps only
                // days, hours and minutes.
                this.ExpectedCompletionPendingDueAlarmOffset = target.ExpectedCompletionPendingDueAlarmOffset;
                this.ExpectedCompletionPendingDueAlarmOffsetDays = target.ExpectedCompletionPendingDueAlarmOffsetDays;
                this.ExpectedCompletionPendingDueAlarmOffsetHours = target.ExpectedCompletionPendingDueAlarmOffsetHours;
                this.ExpectedCompletionPendingDueAlarmOffsetMinutes = target.ExpectedCompletionPendingDueAlarmOffsetMinutes;
                // The same sequence applies here. After the part setters run, the copied expected
                // time has no seconds.
                this.ExpectedTimeToResolution = target.ExpectedTimeToResolution;
                this.ExpectedTimeToResolutionDays = target.ExpectedTimeToResolutionDays;
                this.ExpectedTimeToResolutionHours = target.ExpectedTimeToResolutionHours;
                this.ExpectedTimeToResolutionMinutes = target.ExpectedTimeToResolutionMinutes;
                this.PolicyOverdueAlarmOffsetDays = target.PolicyOverdueAlarmOffsetDays;
                this.PolicyOverdueAlarmOffsetHours = target.PolicyOverdueAlarmOffsetHours;
                this.PolicyOverdueAlarmOffsetMinutes = target.PolicyOverdueAlarmOffsetMinutes;
                this.PolicyPendingDueAlarmOffset = target.PolicyPendingDueAlarmOffset;
                this.PolicyPendingDueAlarmOffsetDays = target.PolicyPendingDueAlarmOffsetDays;
                this.PolicyPendingDueAlarmOffsetHours = target.PolicyPendingDueAlarmOffsetHours;
                this.PolicyPendingDueAlarmOffsetMinutes = target.PolicyPendingDueAlarmOffsetMinutes;
                // The required time is copied whole and then rebuilt from its parts, so seconds
                // are dropped here too.
                this.RequiredTimeToResolution = target.RequiredTimeToResolution;
                this.RequiredTimeToResolutionDays = target.RequiredTimeToResolutionDays;
                this.RequiredTimeToResolutionHours = target.RequiredTimeToResolutionHours;
                this.RequiredTimeToResolutionMinutes = target.RequiredTimeToResolutionMinutes;
                this.ShouldEscalatePolicyPendingDue = target.ShouldEscalatePolicyPendingDue;
                // Both lines write the same stored property, and the override flag is the inverse
                // of the obey flag. The second write therefore leaves the value the first one set.
                this.ShouldObeyOperatingSchedule = target.ShouldObeyOperatingSchedule;
                this.ShouldOverrideOperatingSchedule = target.ShouldOverrideOperatingSchedule;
            }
        }
        #region IEditableObject Members

        /// <summary>
        /// Begins an edit on an object.
        /// </summary>
        public void BeginEdit()
        {
            // IEditableObject calls are forwarded to the helper, which is created in the
            // constructor.
            this._editableObjectHelper.BeginEdit();
        }

        /// <summary>
        /// Discards changes since the last <see cref="IEditableObject.BeginEdit"/> call.
        /// </summary>
        public void CancelEdit()
        {
            this._editableObjectHelper.CancelEdit();
        }

        /// <summary>
        /// Pushes changes since the last <see cref="IEditableObject.BeginEdit"/> call.
        /// </summary>
        public void EndEdit()
        {
            this._editableObjectHelper.EndEdit();
        }
        #endregion
        #endregion
        #region Private Methods

        /// <summary>
        /// Notify that a field has changed.
        /// </summary>
        /// <param name="eventInformation">The name of the changed property.</param>
        private void NotifyPropertyChanged(string eventInformation)
        {
            // Nothing is raised when there are no subscribers. Only ServiceLevelAgreement calls
            // this method in this class.
            if (_changed != null)
            {
                _changed(this, new PropertyChangedEventArgs(eventInformation));
            }
        }
        /// <summary>
        /// Adds the rule.
        /// </summary>
        /// <param name="ruleName">Name of the rule.</param>
        /// <param name="actionNames">The action names.</param>
        private void AddRule(string ruleName, params string[] actionNames)
        {
            // New rules and their actions are always created disabled. Whoever enables them must
            // do so through the rule or action flags afterwards.
            Rule rule = new Rule(ruleName);
            //By default a rule is not enabled
            rule.IsEnabled = false;
            //Assign rule properties like AlarmOffset
            AssignDefaultRuleProperties(rule);
            Action action;
            foreach (string actionName in actionNames)
            {
                action = new Action(actionName);
                //By default an action is not enabled
                action.IsEnabled = false;
                rule.Actions.Add(action);
            }

            // The rule is added only after its properties and actions are complete, so it never
            // appears in Rules half-built.
            this.Rules.Add(rule);
        }
        /// <summary>
        /// Assign default values for rule properties.
        /// </summary>
        /// <param name="rule">The rule.</param>
        private void AssignDefaultRuleProperties(Rule rule)
        {
            //only rules with the following names has the AlarmOffset property feature by default
            bool hasAlarmOffsetProperty = rule.Name == "ExpectedCompletionOverdue"
                                          || rule.Name == "ExpectedCompletionPendingDue"
                                          || rule.Name == "PolicyOverdue"
                                          || rule.Name == "PolicyPendingDue";
            // Only the four time-based rules receive an AlarmOffset. The offset accessors are used
            // only with those names.
            if (hasAlarmOffsetProperty)
            {
                // The default offset is zero, which the IsSet properties read as not set.
                rule.Properties.SetPropertyValue(AlarmOffsetPropertyName, DefaultAlarmOffset.ToString());
            }
        }

        /// <summary>
        /// Gets the alarm offset for a rule.
        /// </summary>
        /// <param name="ruleName">Name of the rule.</param>
        /// <returns>Alarm offset.</returns>
        private TimeSpan GetAlarmOffset(string ruleName)
        {
            TimeSpan alarmOffset;
            alarmOffset = new TimeSpan();
            // No check is made here for a missing rule or a missing AlarmOffset value. The rule
            // name must be one created with an offset.
            Rule policyWideRule = this.Rules.Get(ruleName);
            // The stored text is parsed each time it is read. Text that is not a valid TimeSpan
            // makes TimeSpan.Parse throw.
            alarmOffset = TimeSpan.Parse(policyWideRule.Properties.GetPropertyValue(AlarmOffsetPropertyName));
            return alarmOffset;
        }

        /// <summary>
        /// Sets the alarm offset.
        /// </summary>
        /// <param name="ruleName">Name of the rule.</param>
        /// <param name="alarmOffset">The alarm offset.</param>
        private void SetAlarmOffset(string ruleName, TimeSpan alarmOffset)
        {
            Rule policyWideRule = this.Rules.Get(ruleName);
            // The whole offset is stored as TimeSpan text on the rule itself, not on the policy's
            // own Properties.
            policyWideRule.Properties.SetPropertyValue(AlarmOffsetPropertyName, alarmOffset.ToString());
        }

        /// <summary>
        /// Sets the alarm offset-Days part.
        /// </summary>
        /// <param name="days">The days part.</param>
        /// <param name="ruleName">Name of the rule.</param>
        private void SetAlarmOffsetDays(int days, string ruleName)
        {
            TimeSpan alarmOffset = this.GetAlarmOffset(ruleName);
            // The current offset is rebuilt with the new days and with seconds set to zero. For
            // example, 0.05:10:30 with days set to 2 becomes 2.05:10:00.
            alarmOffset = new TimeSpan(days, alarmOffset.Hours, alarmOffset.Minutes, 0);
            this.SetAlarmOffset(ruleName, alarmOffset);
        }

        /// <summary>
        /// Sets the alarm offset-Hours part.
        /// </summary>
        /// <param name="hours">The hours part.</param>
        /// <param name="ruleName">Name of the rule.</param>
        private void SetAlarmOffsetHours(int hours, string ruleName)
        {
            TimeSpan alarmOffset = this.GetAlarmOffset(ruleName);
            // Hours above 23 roll into the Days part. For example, 0 days with hours set to 48
            // gives 2.00:00:00.
            alarmOffset = new TimeSpan(alarmOffset.Days, hours, alarmOffset.Minutes, 0);
            this.SetAlarmOffset(ruleName, alarmOffset);
        }
        /// <summary>
        /// Sets the alarm offset-Minutes part.
        /// </summary>
        /// <param name="minutes">The minutes part.</param>
        /// <param name="ruleName">Name of the rule.</param>
        private void SetAlarmOffsetMinutes(int minutes, string ruleName)
        {
            TimeSpan alarmOffset = this.GetAlarmOffset(ruleName);
            // Minutes above 59 roll into hours. For example, 0.00:00:00 with minutes set to 125
            // gives 0.02:05:00.
            alarmOffset = new TimeSpan(alarmOffset.Days, alarmOffset.Hours, minutes, 0);
            this.SetAlarmOffset(ruleName, alarmOffset);
        }
        /// <summary>
        /// Gets the alarm offset Days part.
        /// </summary>
        /// <returns>The alarm offset</returns>
        private int GetAlarmOffsetDays(string ruleName)
        {            
            TimeSpan alarmOffset = this.GetAlarmOffset(ruleName);            
            // TimeSpan.Days is the whole-day part only. An offset of 1.23:59:00 gives 1.
            int days = alarmOffset.Days;            
            return days;
        }
        /// <summary>
        /// Gets the alarm offset Hours part.
        /// </summary>
        /// <returns>The alarm offset</returns>
        private int GetAlarmOffsetHours(string ruleName)
        {            
            TimeSpan alarmOffset = this.GetAlarmOffset(ruleName);            
            // TimeSpan.Hours is in the range 0 to 23 for non-negative offsets. An offset of
            // 1.05:00:00 gives 5, not 29.
            int hours = alarmOffset.Hours;            
            return hours;
        }

        /// <summary>
        /// Gets the alarm offset Minutes part.
        /// </summary>
        /// <returns>The alarm offset</returns>
        private int GetAlarmOffsetMinutes(string ruleName)
        {
            TimeSpan alarmOffset = this.GetAlarmOffset(ruleName);
            // TimeSpan.Minutes is in the range 0 to 59. An offset of 0.02:05:00 gives 5.
            int minutes = alarmOffset.Minutes;            
            return minutes;
        }
        #endregion
    }

    /// <summary>
    /// Collection of WorkOrderLifecyclePolicy objects
    /// </summary>
    [Serializable]
    internal class BaseWorkOrderLifecyclePolicyCollection : BOMCollection<WorkOrderLifecyclePolicy>
    {
        #region Constructors
        /// <summary>
        /// Initializes a new instance of the BaseWorkOrderLifecyclePolicyCollection class
        /// </summary>
        internal BaseWorkOrderLifecyclePolicyCollection()
            : base()
        {
        }

        /// <summary>
        /// Initializes a new instance of the BaseWorkOrderLifecyclePolicyCollection class
        /// </summary>
        /// <param name="l">The item whose elements are copied to the new list.</param>
        internal BaseWorkOrderLifecyclePolicyCollection(System.Collections.IList l)
            : base(l)
        {
        }

        /// <summary>
        /// Initializes a new instance of the BaseWorkOrderLifecyclePolicyCollection class
        /// </summary>
        /// <param name="l">The item whose elements are copied to the new list.</param>
        /// <param name="maxCapacity">Maximum capacity that the collection can be extended to if additional items are added to it.</param>
        internal BaseWorkOrderLifecyclePolicyCollection(System.Collections.IList l, int maxCapacity)
            : base(l, maxCapacity)
        {
        }

        /// <summary>
        /// Initializes a new instance of the BaseWorkOrderLifecyclePolicyCollection class
        /// </summary>
        /// <param name="l">The item whose elements are copied to the new list.</param>
        /// <param name="source">Source of the collection.  This is used to maintain the collection.</param>
        /// <param name="targetFieldName">Target field of the collection on the source.</param>        
        internal BaseWorkOrderLifecyclePolicyCollection(System.Collections.IList l, Object source, string targetFieldName)
            : base(l, source, targetFieldName)
        {
        }
        #endregion
    }
}
