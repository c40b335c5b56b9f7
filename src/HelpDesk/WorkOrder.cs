/*
 * Models a help-desk work order as a persistent object that supports data binding, editing and
 * cloning. Most state sits in protected fields. Public setters compare the new value with the
 * current one, store it and raise PropertyChanged. Lookup-style values are stored as names, and
 * dates are stored either in UTC or in the data access layer's stored form. Status changes go
 * through Complete, Reopen and ForceReopen, which keep the completion fields in step with the
 * status. Notes and attachments are wrapped lazily around raw lists, and CreatePolicyQuery turns
 * the classification values into policy match criteria. Clone obtains a new instance from the
 * overridable GetNewInstance and fills it through CopyTo.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using BrariVan.Core.BOM.Administration;
using BrariVan.Core.BOM.Common;
using BrariVan.Core.BOM.Rules;
using BrariVan.Core.DataAccess;
using BrariVan.Utility.Common;

namespace BrariVan.Core.BOM.HelpDesk
{
    /// <summary>
    /// IEditableObject is handled by delegating to EditableObjectHelper, and INotifyPropertyChanged
    /// through NotifyPropertyChanged. The base class supplies LockedBy, which the Status setter
    /// passes on as the completer when a status closes the order.
    /// </summary>
    [Serializable,
    GenerateDAO(true)]
    public class WorkOrder : LockableLazyPersistentObject, IEditableObject, IClonableBOMObject, IBOMObjectWithId, IBOMObject, IIdentifiable<int>, INotifyPropertyChanged
    {
        /// <summary>
        /// Format for CompletedElapsedTimespan as days:hours:minutes with no zero padding. For 1
        /// day, 2 hours and 5 minutes, Complete writes "1:2:5".
        /// </summary>
        private const string CompletedElapsedTimeSpanMask = "{0}:{1}:{2}";
        /// <summary>
        /// Id of a work order that has not been saved yet. IsWorkOrderNewAndUnsaved compares
        /// against it, and CopyTo with clearId writes the same 0 as a literal.
        /// </summary>
        public const int NewUnsavedWorkOrderId = 0;

        /// <summary>
        /// Raw backing list for attachments. The Attachments getter asks _helper to load it before
        /// wrapping it, and a shallow CopyTo shares this same list between both instances.
        /// </summary>
        protected IList _attachments = new ArrayList();
        /// <summary>
        /// Raw note list wrapped by WorkOrderNotes. The typed note collections exposed by this
        /// class are all read from that wrapper.
        /// </summary>
        protected IList _workOrderNotes = new ArrayList();
        protected IList _issueDescriptionWorkOrderNotes = new ArrayList();
        protected IList _resolutionWorkOrderNotes = new ArrayList();
        protected IList _technicianWorkOrderNotes = new ArrayList();
        protected IList _emailMessageWorkOrderNotes = new ArrayList();
        protected IList _issueDescriptionAndTechnicianNotes = new ArrayList();
        /// <summary>
        /// Assignments produced by skill routing. The collection is created here and is not copied
        /// by CopyTo, so a clone starts with its own empty collection.
        /// </summary>
        protected AssignmentCollection _pendingAssignments = new AssignmentCollection();

        protected EditableObjectHelper _editableObjectHelper;
        /// <summary>
        /// Lazy loader bound to this instance. In this class only the Attachments getter uses it,
        /// and it names the field it wants as a string.
        /// </summary>
        protected LazyLoaderHelper _helper;

        protected int _id;
        /// <summary>
        /// Display identifier. Identifier fills it from _id the first time it is read while it is
        /// null or 0.
        /// </summary>
        protected int? _identifier;

        protected string _summary;
        protected string _description;
        protected string _resolution;
        protected string _type;
        protected string _subType;
        protected string _category;

        /// <summary>
        /// Created on the first read of Requestor and kept afterwards.
        /// </summary>
        protected Requestor _requestor;

        protected string _requestorName;

        protected int? _requestorId;

        /// <summary>
        /// Built in the constructor with the names of the callback number and extension fields.
        /// </summary>
        protected PhoneContact _requestorPhoneContact;
        protected string _requestorCallbackPhoneNumber;
        protected string _requestorCallbackPhoneExtension;
        /// <summary>
        /// Like the other audit dates below, this holds the stored form; the public property
        /// converts it to local time when read.
        /// </summary>
        protected DateTime? _requestorEnteredDate;

        protected User _requestorUser;

        protected EmailContact _requestorReplyBackEmailContact;
        /// <summary>
        /// Passed by name to _requestorReplyBackEmailContact in the constructor.
        /// </summary>
        protected string _requestorReplyBack;

        protected string _createdBy;
        protected DateTime? _createdDate;

        protected string _lastModifiedBy;
        protected DateTime? _lastModifiedDate;

        protected string _completedStatusBy;
        protected DateTime? _completedStatusDate;

        /// <summary>
        /// Text written by Complete using CompletedElapsedTimeSpanMask. _completedElapsedMinutes
        /// holds the same span as rounded total minutes.
        /// </summary>
        protected string _completedElapsedTimespan;
        protected int? _completedElapsedMinutes;

        protected string _priority;

        protected DateTime? _expectedCompletionDate;

        protected string _assignedTechnician;
        protected DateTime? _assignedDate;

        protected DateTime? _enteredCompletionDate;

        /// <summary>
        /// Created on the first read of Invoice. A deep CopyTo sets it to null so that the copy
        /// builds its own.
        /// </summary>
        protected Invoice _invoice;
        protected double? _invoiceHours;
        protected double? _invoiceRate;
        protected double? _invoiceCharge;
        protected string _invoiceDepartmentNumber;
        protected string _invoiceDepartment;
        protected string _invoiceLocation;

        protected double? _originalHours;
        protected double? _originalRate;
        protected double? _originalCharge;

        /// <summary>
        /// The policy and alarm dates below are stored in UTC by their setters through
        /// ToUniversalTime, and are read back as local time.
        /// </summary>
        protected DateTime? _policyDueDate;
        protected DateTime? _policyPendingDueAlarmDate;
        protected DateTime? _policyOverdueAlarmDate;

        protected DateTime? _expectedCompletionPendingDueAlarmDate;
        protected DateTime? _expectedCompletionOverdueAlarmDate;

        protected ServiceLevelAgreement _serviceLevelAgreement;

        /// <summary>
        /// Assigned only through the private Policy setter, which also keeps _sLAName and
        /// _workOrderLifecyclePolicyName in step.
        /// </summary>
        protected WorkOrderLifecyclePolicy _policy;

        /// <summary>
        /// The policy and SLA names live beside _policy. The Policy setter overwrites them, while
        /// their public setters change them on their own.
        /// </summary>
        protected string _workOrderLifecyclePolicyName;

        protected string _sLAName;

        protected WorkOrderStatus _status;

        protected string _notificationFromAddress;
        protected string _notificationCcAddress;
        protected string _notificationBccAddress;

        protected int? _policyId = null;

        /// <summary>
        /// Linked asset. AssetId treats 0 the same as null, both when reading and when writing.
        /// </summary>
        private int? _assetId;

        /// <summary>
        /// Both skill routing fields are set together by SetSkillRoutingPolicy, and CopyTo shares
        /// them by reference.
        /// </summary>
        private SkillRoutingPolicy _skillRoutingPolicy;
        private TechnicianInfo _skillRoutingTechnician;

        #region UDF
        /// <summary>
        /// Groups the mapped field helper collections below by UserDefinedFieldType. It is built
        /// once in the constructor.
        /// </summary>
        protected UserDefinedFieldsDictionary _userDefinedFields;
        protected MappedFieldHelperCollection _userDefinedStringFields;
        protected MappedFieldHelperCollection _userDefinedDateFields;
        protected MappedFieldHelperCollection _userDefinedDoubleFields;
        protected MappedFieldHelperCollection _userDefinedIntFields;
        protected MappedFieldHelperCollection _userDefinedLookupFields;

        protected string _udfText1;
        protected string _udfText2;
        protected string _udfText3;
        protected string _udfText4;
        protected string _udfText5;
        protected string _udfText6;

        protected DateTime? _udfDate1;
        protected DateTime? _udfDate2;
        protected DateTime? _udfDate3;
        protected DateTime? _udfDate4;

        protected double? _udfDouble1;

        protected int? _udfInt1;

        protected string _udfLookup1;
        protected string _udfLookup2;
        #endregion UDF

        #region Task UDF
        /// <summary>
        /// The task lookups share the lookup helper collection with _udfLookup1 and _udfLookup2,
        /// and are registered after those two.
        /// </summary>
        protected string _taskLookup3;
        protected string _taskLookup4;
        protected string _taskLookup5;
        protected string _taskLookup6;
        protected string _taskLookup7;
        protected string _taskLookup8;
        #endregion Task UDF

        /// <summary>
        /// Cached attachment count. It is refreshed from _attachments whenever the Attachments
        /// wrapper reports a list change, and CopyTo copies it as is.
        /// </summary>
        protected int _attachmentCount;

        /// <summary>
        /// Wrapper collections are created on first access and kept. Later reads return the same
        /// instance, carrying the same event handlers.
        /// </summary>
        protected BaseAttachmentCollection _attachmentsCollection;
        protected WorkOrderNoteCollection _workOrderNotesCollection;

        protected IssueDescriptionWorkOrderNoteCollection _issueDescriptionWorkOrderNotesCollection;
        protected ResolutionWorkOrderNoteCollection _resolutionWorkOrderNotesCollection;
        protected TechnicianWorkOrderNoteCollection _technicianWorkOrderNotesCollection;
        protected EmailMessageWorkOrderNoteCollection _emailMessageWorkOrderNotesCollection;
        protected WorkOrderNoteCollection _issueDescriptionAndTechnicianWorkOrderNotesCollection;

        /// <summary>
        /// Exposed read-only through WorkOrderClassification. CopyTo does not copy it.
        /// </summary>
        protected WorkOrderClassification _workOrderClassification;

        /// <summary>
        /// NonSerialized keeps subscribers out of the serialized work order, so a deserialized
        /// instance starts with no listeners.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Sets up the helpers that every instance needs before any property is used: the edit and
        /// lazy-load helpers, the user-defined field maps and the requestor contact helpers. It
        /// then stamps the entry, creation and modification dates with the current time.
        /// </summary>
        public WorkOrder()
        {
            _editableObjectHelper = new EditableObjectHelper(this);

            _helper = new LazyLoaderHelper(this);

            // Each helper receives a field name on this instance. The capacity and count passed to
            // each collection match the number of helpers added to it: six here.
            _userDefinedStringFields = new MappedFieldHelperCollection(new ArrayList(6), 6);
            _userDefinedStringFields.Add(new UdfMappedFieldHelper(this, "_udfText1"));
            _userDefinedStringFields.Add(new UdfMappedFieldHelper(this, "_udfText2"));
            _userDefinedStringFields.Add(new UdfMappedFieldHelper(this, "_udfText3"));
            _userDefinedStringFields.Add(new UdfMappedFieldHelper(this, "_udfText4"));
            _userDefinedStringFields.Add(new UdfMappedFieldHelper(this, "_udfText5"));
            _userDefinedStringFields.Add(new UdfMappedFieldHelper(this, "_udfText6"));

            _userDefinedDateFields = new MappedFieldHelperCollection(new ArrayList(4), 4);
            // Date helpers get an extra true argument that the helpers of the other kinds do not
            // get.
            _userDefinedDateFields.Add(new UdfMappedFieldHelper(this, "_udfDate1", true));
            _userDefinedDateFields.Add(new UdfMappedFieldHelper(this, "_udfDate2", true));
            _userDefinedDateFields.Add(new UdfMappedFieldHelper(this, "_udfDate3", true));
            _userDefinedDateFields.Add(new UdfMappedFieldHelper(this, "_udfDate4", true));

            _userDefinedDoubleFields = new MappedFieldHelperCollection(new ArrayList(1), 1);
            _userDefinedDoubleFields.Add(new UdfMappedFieldHelper(this, "_udfDouble1"));

            _userDefinedIntFields = new MappedFieldHelperCollection(new ArrayList(1), 1);
            _userDefinedIntFields.Add(new UdfMappedFieldHelper(this, "_udfInt1"));

            // Capacity 8 covers the two UDF lookups followed by the six task lookups, added in
            // that order.
            _userDefinedLookupFields = new MappedFieldHelperCollection(new ArrayList(8), 8);
            _userDefinedLookupFields.Add(new UdfMappedFieldHelper(this, "_udfLookup1"));
            _userDefinedLookupFields.Add(new UdfMappedFieldHelper(this, "_udfLookup2"));

            _userDefinedLookupFields.Add(new UdfMappedFieldHelper(this, "_taskLookup3"));
            _userDefinedLookupFields.Add(new UdfMappedFieldHelper(this, "_taskLookup4"));
            _userDefinedLookupFields.Add(new UdfMappedFieldHelper(this, "_taskLookup5"));
            _userDefinedLookupFields.Add(new UdfMappedFieldHelper(this, "_taskLookup6"));
            _userDefinedLookupFields.Add(new UdfMappedFieldHelper(this, "_taskLookup7"));
            _userDefinedLookupFields.Add(new UdfMappedFieldHelper(this, "_taskLookup8"));

            // One entry per UserDefinedFieldType, so callers reach a field group through
            // UserDefinedFields by type.
            _userDefinedFields = new UserDefinedFieldsDictionary();
            _userDefinedFields.Add(UserDefinedFieldType.String, _userDefinedStringFields);
            _userDefinedFields.Add(UserDefinedFieldType.Date, _userDefinedDateFields);
            _userDefinedFields.Add(UserDefinedFieldType.Double, _userDefinedDoubleFields);
            _userDefinedFields.Add(UserDefinedFieldType.Integer, _userDefinedIntFields);
            _userDefinedFields.Add(UserDefinedFieldType.Lookup, _userDefinedLookupFields);

            // The contact helpers receive the names of the fields they map onto. CopyTo copies
            // those fields, while a copy keeps the helpers its own constructor created.
            _requestorPhoneContact = new PhoneContact(this, "_requestorCallbackPhoneNumber", "_requestorCallbackPhoneExtension");
            _requestorReplyBackEmailContact = new EmailContact(this, "_requestorReplyBack");

            // The current time is converted once to the stored form by the data access layer, then
            // reused so that all three dates are identical. The dao is disposed as soon as the
            // conversion is done.
            DateTime now = DateTime.Now;
            using (DataAccess.DataAccess dao = DataAccessFactory.GetInstance())
            {
                now = dao.ToStoredDateTime(now);
            }
            _requestorEnteredDate = now;
            _createdDate = now;
            _lastModifiedDate = now;
        }

        #region Accessors
        /// <summary>
        /// Primary key of the WorkOrder class.
        /// </summary>
        public virtual int Id
        {
            get
            {
                return _id;
            }
        }

        public bool IsWorkOrderNewAndUnsaved
        {
            // Stays true until persistence assigns a nonzero Id. Clones made with clearId also
            // report true.
            get { return Id == NewUnsavedWorkOrderId; }
        }

        /// <summary>
        /// Gets and sets the system asset linked to the WorkOrder.
        /// </summary>
        public virtual int? AssetId
        {
            // If the field holds 0, for example as loaded or copied, the getter still reports
            // null, so callers only ever see null for "no asset".
            get
            {
                if (_assetId != null && _assetId == 0)
                    return null;
                return _assetId;
            }
            set
            {
                // The value is normalised before the comparison, so setting 0 when no asset is
                // linked raises no notification.
                if (value != null && value == 0)
                    value = null;

                if (!ValueUtility.AreValuesEqual(value, _assetId))
                {
                    _assetId = value;
                    NotifyPropertyChanged("AssetId");
                }
            }
        }

        /// <summary>
        /// Represents the current status of the WorkOrder as a <see cref="WorkOrderStatus"/> object.<br/>
        /// This value is stored on the work order as the foreign key StatusId to the WorkOrderStatus table.<br/>
        /// </summary>
        /// <seealso cref="WorkOrderStatus.SystemStatus"/>
        public virtual WorkOrderStatus Status
        {
            get
            {
                return (_status);
            }
            set
            {
                // Three cases. Moving to any Closed status completes the order, with LockedBy as
                // the completer. Moving from Closed to an Open status reopens the order and clears
                // the completion data. Any other change is a plain assignment, so going from
                // Closed to a status that is neither Closed nor Open keeps the completion fields.
                // Complete and Reopen raise their own Status notification before the one below.
                if (!ValueUtility.AreValuesEqual(value, _status))
                {
                    if (value != null
                        && value.SystemStatus == WorkOrderSystemStatus.Closed)
                    {
                        Complete(value, base.LockedBy);
                    }
                    else if (value != null
                             && _status != null
                             && value.SystemStatus == WorkOrderSystemStatus.Open
                             && _status.SystemStatus == WorkOrderSystemStatus.Closed)
                    {
                        Reopen(value);
                    }
                    else
                    {
                        _status = value;
                    }
                    NotifyPropertyChanged("Status");
                }
            }
        }
        
        public virtual int? Identifier
        {
            get
            {
                // _id is copied on the first read while the identifier is null or 0. Example: a
                // read while unsaved stores 0; after a save gives _id 42, the next read sees 0
                // again and stores 42, which then stays even if _id changes.
                if (!_identifier.HasValue
                    || (_identifier.HasValue
                        && _identifier.Value == 0))
                {
                    _identifier = _id;
                }

                return (_identifier);
            }
        }

        public virtual string Summary
        {
            get
            {
                return (_summary);
            }
            set
            {
                if (!ValueUtility.AreValuesEqual(value, _summary))
                {
                    _summary = value;
                    NotifyPropertyChanged("Summary");
                }
            }
        }

        public virtual string Description
        {
            get
            {
                return (_description);
            }
            // The setter is protected internal, so code in the same assembly and derived types can
            // change the description; Resolution below works the same way.
            protected internal set
            {
                if (!ValueUtility.AreValuesEqual(value, _description))
                {
                    _description = value;
                    NotifyPropertyChanged("Description");
                }
            }
        }

        public virtual string Resolution
        {
            get
            {
                return (_resolution);
            }
            protected internal set
            {
                if (!ValueUtility.AreValuesEqual(value, _resolution))
                {
                    _resolution = value;
                    NotifyPropertyChanged("Resolution");
                }
            }
        }

        /// <summary>
        /// Represents the type of a WorkOrder.
        /// </summary>
        public virtual WorkOrderTypeInfo Type
        {
            get
            {
                // Only the name is stored, and each read builds a new WorkOrderTypeInfo, so two
                // reads never return the same reference. An empty stored name reads as null.
                return (string.IsNullOrEmpty(_type) ? null : new WorkOrderTypeInfo(_type));
            }
            set
            {
                // Clearing notifies only when a name was stored. Setting compares by name, so an
                // info object carrying the current name raises nothing.
                if (value == null)
                {
                    if (!string.IsNullOrEmpty(_type))
                    {
                        _type = null;
                        this.NotifyPropertyChanged("Type");
                    }
                }
                else if (!ValueUtility.AreValuesEqual(value.Name, _type))
                {
                    _type = value.Name;
                    this.NotifyPropertyChanged("Type");
                }
            }
        }

        public virtual WorkOrderTypeInfo SubType
        {
            get
            {
                // Same name-backed pattern as Type.
                return (string.IsNullOrEmpty(_subType) ? null : new WorkOrderTypeInfo(_subType));
            }
            set
            {
                if (value == null)
                {
                    if (!string.IsNullOrEmpty(_subType))
                    {
                        _subType = null;
                        this.NotifyPropertyChanged("SubType");
                    }
                }
                else if (!ValueUtility.AreValuesEqual(value.Name, _subType))
                {
                    _subType = value.Name;
                    this.NotifyPropertyChanged("SubType");
                }
            }
        }

        public virtual WorkOrderTypeInfo Category
        {
            get
            {
                // Same name-backed pattern as Type. PolicyQuery reads this name for the Category
                // criterion.
                return (string.IsNullOrEmpty(_category) ? null : new WorkOrderTypeInfo(_category));
            }
            set
            {
                if (value == null)
                {
                    if (!string.IsNullOrEmpty(_category))
                    {
                        _category = null;
                        this.NotifyPropertyChanged("Category");
                    }
                }
                else if (!ValueUtility.AreValuesEqual(value.Name, _category))
                {
                    _category = value.Name;
                    this.NotifyPropertyChanged("Category");
                }
            }
        }
        
        public UserDefinedFieldsDictionary UserDefinedFields
        {
            get { return _userDefinedFields; }
        }

        #region Requestor
        /// <summary>
        /// Name of the requestor.  The name of the requestor is the Contact name.
        /// </summary>
        protected virtual string RequestorName
        {
            get
            {
                return (_requestorName);
            }
        }

        public virtual Requestor Requestor
        {
            get
            {
                if (_requestor == null)
                {
                    // The object is created on first read and is never null afterwards, so callers
                    // such as PolicyQuery always get one.
                    _requestor = new Requestor(this);
                }
                return (_requestor);
            }
        }

        protected virtual int? RequestorId
        {
            get
            {
                return _requestorId;
            }
        }

        protected virtual string RequestorCallbackPhoneNumber
        {
            get
            {
                return (_requestorCallbackPhoneNumber);
            }
        }

        protected virtual string RequestorCallbackPhoneExtension
        {
            get
            {
                return (_requestorCallbackPhoneExtension);
            }
        }

        protected virtual User RequestorUser
        {
            get
            {
                return (_requestorUser);
            }
        }

        protected virtual string RequestorReplyBack
        {
            get
            {
                return (_requestorReplyBack);
            }
        }

        public virtual DateTime? RequestorEnteredDate
        {
            get
            {
                // The stored value is read back as local time. DateTime.ToLocalTime treats a value
                // of Unspecified kind as UTC.
                return _requestorEnteredDate.HasValue ? (DateTime?)_requestorEnteredDate.Value.ToLocalTime() : _requestorEnteredDate;
            }
            set
            {
                // The comparison is against the local-time getter, not the field, so assigning the
                // value just read raises nothing. Non-null values go through the data access layer
                // before being stored.
                if (!ValueUtility.AreValuesEqual(value, RequestorEnteredDate))
                {
                    if (!value.HasValue)
                    {
                        _requestorEnteredDate = value;
                        NotifyPropertyChanged("RequestorEnteredDate");
                    }
                    else
                    {
                        using (DataAccess.DataAccess dao = DataAccessFactory.GetInstance())
                        {
                            _requestorEnteredDate = dao.ToStoredDateTime(DateUtility.ConvertNullableDateTime(value));
                        }
                        NotifyPropertyChanged("RequestorEnteredDate");
                    }
                }
            }
        }
        #endregion Requestor

        #region Invoice
        protected virtual double? InvoiceHours
        {
            get
            {
                return (_invoiceHours);
            }
        }

        protected virtual double? InvoiceRate
        {
            get
            {
                return (_invoiceRate);
            }
        }

        protected virtual double? InvoiceCharge
        {
            get
            {
                return (_invoiceCharge);
            }
        }

        protected virtual string InvoiceDepartmentNumber
        {
            get
            {
                return (_invoiceDepartmentNumber);
            }
        }

        protected virtual string InvoiceDepartment
        {
            get
            {
                return (_invoiceDepartment);
            }
        }

        protected virtual string InvoiceLocation
        {
            get
            {
                return (_invoiceLocation);
            }
        }

        public virtual Invoice Invoice
        {
            get
            {
                if (_invoice == null)
                {
                    // Created on first read with this order as its argument. A deep CopyTo nulls
                    // it so that the copy creates its own from the copied invoice fields.
                    _invoice = new Invoice(this);
                }
                return (_invoice);
            }
        }

        #region OriginalHours

        protected virtual double? OriginalHours
        {
            get
            {
                return (_originalHours);
            }
        }
        #endregion OriginalHours

        #region OriginalRate

        protected virtual double? OriginalRate
        {
            get
            {
                return (_originalRate);
            }
        }
        #endregion OriginalRate

        #region OriginalCharge

        protected virtual double? OriginalCharge
        {
            get
            {
                return (_originalCharge);
            }
        }
        #endregion OriginalCharge
        #endregion Invoice

        #region ServiceLevelAgreement

        public virtual DateTime? PolicyDueDate
        {
            get
            {
                // Stored in UTC through ToUniversalTime, unlike the entry and audit dates, which
                // go through the data access layer. An input of Unspecified kind is treated as
                // local time.
                return _policyDueDate.HasValue ? (DateTime?)_policyDueDate.Value.ToLocalTime() : _policyDueDate;
            }
            set
            {
                if (!ValueUtility.AreValuesEqual(value, PolicyDueDate))
                {
                    if (!(value.HasValue))
                    {
                        _policyDueDate = value;
                    }
                    else
                    {
                        _policyDueDate = value.Value.ToUniversalTime();
                    }
                    NotifyPropertyChanged("PolicyDueDate");
                }
            }
        }

        public virtual DateTime? PolicyPendingDueAlarmDate
        {
            get
            {
                // Same UTC storage and local read-back as PolicyDueDate; the remaining alarm dates
                // follow the same pattern.
                return _policyPendingDueAlarmDate.HasValue ? (DateTime?)_policyPendingDueAlarmDate.Value.ToLocalTime() : _policyPendingDueAlarmDate;
            }
            set
            {
                if (!ValueUtility.AreValuesEqual(value, PolicyPendingDueAlarmDate))
                {
                    if (!(value.HasValue))
                    {
                        _policyPendingDueAlarmDate = value;
                    }
                    else
                    {
                        _policyPendingDueAlarmDate = value.Value.ToUniversalTime();
                    }
                    NotifyPropertyChanged("PolicyPendingDueAlarmDate");
                }
            }
        }

        public virtual DateTime? PolicyOverdueAlarmDate
        {
            get
            {
                return _policyOverdueAlarmDate.HasValue ? (DateTime?)_policyOverdueAlarmDate.Value.ToLocalTime() : _policyOverdueAlarmDate;
            }
            set
            {
                if (!ValueUtility.AreValuesEqual(value, PolicyOverdueAlarmDate))
                {
                    if (!(value.HasValue))
                    {
                        _policyOverdueAlarmDate = value;
                    }
                    else
                    {
                        _policyOverdueAlarmDate = value.Value.ToUniversalTime();
                    }
                    NotifyPropertyChanged("PolicyOverdueAlarmDate");
                }
            }
        }

        public virtual DateTime? ExpectedCompletionPendingDueAlarmDate
        {
            get
            {
                return _expectedCompletionPendingDueAlarmDate.HasValue ? (DateTime?)_expectedCompletionPendingDueAlarmDate.Value.ToLocalTime() : _expectedCompletionPendingDueAlarmDate;
            }
            set
            {
                if (!ValueUtility.AreValuesEqual(value, ExpectedCompletionPendingDueAlarmDate))
                {
                    if (!(value.HasValue))
                    {
                        _expectedCompletionPendingDueAlarmDate = value;
                    }
                    else
                    {
                        _expectedCompletionPendingDueAlarmDate = value.Value.ToUniversalTime();
                    }
                    NotifyPropertyChanged("ExpectedCompletionPendingDueAlarmDate");
                }
            }
        }

        public virtual DateTime? ExpectedCompletionOverdueAlarmDate
        {
            get
            {
                return _expectedCompletionOverdueAlarmDate.HasValue ? (DateTime?)_expectedCompletionOverdueAlarmDate.Value.ToLocalTime() : _expectedCompletionOverdueAlarmDate;
            }
            set
            {
                if (!ValueUtility.AreValuesEqual(value, ExpectedCompletionOverdueAlarmDate))
                {
                    if (!(value.HasValue))
                    {
                        _expectedCompletionOverdueAlarmDate = value;
                    }
                    else
                    {
                        _expectedCompletionOverdueAlarmDate = value.Value.ToUniversalTime();
                    }
                    NotifyPropertyChanged("ExpectedCompletionOverdueAlarmDate");
                }
            }
        }

        public virtual string WorkOrderLifecyclePolicyName
        {
            get
            {
                return (_workOrderLifecyclePolicyName);
            }
            set
            {
                // The public setter changes only the name. The private Policy setter also writes
                // this field when a policy supplies a name.
                if (!ValueUtility.AreValuesEqual(value, _workOrderLifecyclePolicyName))
                {
                    _workOrderLifecyclePolicyName = value;
                    NotifyPropertyChanged("WorkOrderLifecyclePolicyName");
                }
            }
        }

        public virtual string SLAName
        {
            get
            {
                return (_sLAName);
            }
            set
            {
                if (!ValueUtility.AreValuesEqual(value, _sLAName))
                {
                    _sLAName = value;
                    NotifyPropertyChanged("SLAName");
                }
            }
        }

        /// <summary>
        /// Protected read-only alias that returns the same _sLAName field as SLAName.
        /// </summary>
        protected virtual string _SLaName
        {
            get
            {
                return (_sLAName);
            }
        }

        public virtual ServiceLevelAgreement ServiceLevelAgreement
        {
            get
            {
                return _serviceLevelAgreement;
            }
            set
            {
                // Independent of _policy: setting it does not update _sLAName. The Policy setter
                // reads the SLA from the policy, not from here.
                if (!ValueUtility.AreValuesEqual(value, _serviceLevelAgreement))
                {
                    _serviceLevelAgreement = value;
                    NotifyPropertyChanged("ServiceLevelAgreement");
                }
            }
        }

        public virtual int? PolicyId
        {
            get { return _policyId; }
            set
            {
                if (!ValueUtility.AreValuesEqual(value, _policyId))
                {
                    _policyId = value;
                    NotifyPropertyChanged("PolicyId");
                }
            }
        }

        private WorkOrderLifecyclePolicy Policy
        {
            get { return _policy; }
            set
            {
                if (!ValueUtility.AreValuesEqual(value, _policy))
                {
                    // Null clears both names. A non-null policy overwrites only the names it
                    // actually supplies, so a policy without an SLA keeps any _sLAName set
                    // earlier. The notification uses the name Policy.
                    _policy = value;

                    if (_policy == null)
                    {
                        //Remove the names because the policy is not applied
                        _sLAName = null;
                        _workOrderLifecyclePolicyName = null;
                    }
                    else
                    {
                        //The Policy name and SLA name are based upon nullable objects, so they should not be 
                        //set unless they are not null.
                        bool isSlaPresent = _policy.ServiceLevelAgreement != null && _policy.ServiceLevelAgreement.IdentifierName != null;
                        
                        if (isSlaPresent)
                        {
                            _sLAName = _policy.ServiceLevelAgreement.IdentifierName;
                        }

                        if(_policy.Name != null)
                        {
                            _workOrderLifecyclePolicyName = _policy.Name;
                        }
                    }

                    NotifyPropertyChanged("Policy");
                }
            }
        }

        #endregion ServiceLevelAgreement


        #region Accessors
        #region CreatedBy fields

        public virtual TechnicianInfo CreatedBy
        {
            get
            {
                // Stored as the technician name. A read builds a new TechnicianInfo, or returns
                // null when the name is empty, following the same pattern as Type.
                return (string.IsNullOrEmpty(_createdBy) ? null : new TechnicianInfo(_createdBy));
            }
            set
            {
                if (value == null)
                {
                    if (!string.IsNullOrEmpty(_createdBy))
                    {
                        _createdBy = null;
                        this.NotifyPropertyChanged("CreatedBy");
                    }
                }
                else if (!ValueUtility.AreValuesEqual(value.Name, _createdBy))
                {
                    _createdBy = value.Name;
                    this.NotifyPropertyChanged("CreatedBy");
                }
            }
        }

        public virtual DateTime? CreatedDate
        {
            get
            {
                return _createdDate.HasValue ? (DateTime?)_createdDate.Value.ToLocalTime() : _createdDate;
            }
            set
            {
                if (!ValueUtility.AreValuesEqual(value, CreatedDate))
                {
                    if (!(value.HasValue))
                    {
                        _createdDate = value;
                        NotifyPropertyChanged("CreatedDate");
                    }
                    else
                    {
                        using (DataAccess.DataAccess dao = DataAccessFactory.GetInstance())
                        {
                            _createdDate = dao.ToStoredDateTime(DateUtility.ConvertNullableDateTime(value));
                        }
                        NotifyPropertyChanged("CreatedDate");
                    }
                }
            }
        }
        #endregion CreatedBy fields

        #region LastModifiedBy fields

        public virtual TechnicianInfo LastModifiedBy
        {
            get
            {
                // Same name-backed pattern as CreatedBy. LastModifiedDate is stored through the
                // data access layer like CreatedDate.
                return (string.IsNullOrEmpty(_lastModifiedBy) ? null : new TechnicianInfo(_lastModifiedBy));
            }
            set
            {
                if (value == null)
                {
                    if (!string.IsNullOrEmpty(_lastModifiedBy))
                    {
                        _lastModifiedBy = null;
                        this.NotifyPropertyChanged("LastModifiedBy");
                    }
                }
                else if (!ValueUtility.AreValuesEqual(value.Name, _lastModifiedBy))
                {
                    _lastModifiedBy = value.Name;
                    this.NotifyPropertyChanged("LastModifiedBy");
                }
            }
        }

        public virtual DateTime? LastModifiedDate
        {
            get
            {
                return _lastModifiedDate.HasValue ? (DateTime?)_lastModifiedDate.Value.ToLocalTime() : _lastModifiedDate;
            }
            set
            {
                if (!ValueUtility.AreValuesEqual(value, LastModifiedDate))
                {
                    if (!(value.HasValue))
                    {
                        _lastModifiedDate = value;
                        NotifyPropertyChanged("LastModifiedDate");
                    }
                    else
                    {
                        using (DataAccess.DataAccess dao = DataAccessFactory.GetInstance())
                        {
                            _lastModifiedDate = dao.ToStoredDateTime(DateUtility.ConvertNullableDateTime(value));
                        }
                        NotifyPropertyChanged("LastModifiedDate");
                    }
                }
            }
        }
        #endregion LastModifiedBy fields

        #region CompletedStatusBy fields

        public virtual TechnicianInfo CompletedStatusBy
        {
            get
            {
                // Set by Complete and cleared by ForceReopen. Assigning it directly changes only
                // the name and leaves the status alone.
                return (string.IsNullOrEmpty(_completedStatusBy) ? null : new TechnicianInfo(_completedStatusBy));
            }
            set
            {
                if (value == null)
                {
                    if (!string.IsNullOrEmpty(_completedStatusBy))
                    {
                        _completedStatusBy = null;
                        this.NotifyPropertyChanged("CompletedStatusBy");
                    }
                }
                else if (!ValueUtility.AreValuesEqual(value.Name, _completedStatusBy))
                {
                    _completedStatusBy = value.Name;
                    this.NotifyPropertyChanged("CompletedStatusBy");
                }
            }
        }

        public virtual DateTime? CompletedStatusDate
        {
            get
            {
                // Complete sets this from the local current time, and the setter converts it to
                // the stored form. ForceReopen clears it.
                return _completedStatusDate.HasValue ? (DateTime?)_completedStatusDate.Value.ToLocalTime() : _completedStatusDate;
            }
            set
            {
                if (!ValueUtility.AreValuesEqual(value, CompletedStatusDate))
                {
                    if (!(value.HasValue))
                    {
                        _completedStatusDate = value;
                        NotifyPropertyChanged("CompletedStatusDate");
                    }
                    else
                    {
                        using (DataAccess.DataAccess dao = DataAccessFactory.GetInstance())
                        {
                            _completedStatusDate = dao.ToStoredDateTime(DateUtility.ConvertNullableDateTime(value));
                        }
                        NotifyPropertyChanged("CompletedStatusDate");
                    }
                }
            }
        }

        public virtual string CompletedElapsedTimespan
        {
            get
            {
                return (_completedElapsedTimespan);
            }
            set
            {
                if (!ValueUtility.AreValuesEqual(value, _completedElapsedTimespan))
                {
                    _completedElapsedTimespan = value;
                    NotifyPropertyChanged("CompletedElapsedTimespan");
                }
            }
        }

        protected virtual int? CompletedElapsedMinutes
        {
            get
            {
                // Written directly by Complete and ForceReopen, without raising a notification. 0
                // after a reopen, not null.
                return (_completedElapsedMinutes);
            }
        }
        #endregion CompletedStatusBy fields

        #region Priority field

        public virtual PriorityInfo Priority
        {
            get
            {
                // Same name-backed pattern as Type. PolicyQuery reads this name for the Priority
                // criterion.
                return (string.IsNullOrEmpty(_priority) ? null : new PriorityInfo(_priority));
            }
            set
            {
                if (value == null)
                {
                    if (!string.IsNullOrEmpty(_priority))
                    {
                        _priority = null;
                        this.NotifyPropertyChanged("Priority");
                    }
                }
                else if (!ValueUtility.AreValuesEqual(value.Name, _priority))
                {
                    _priority = value.Name;
                    this.NotifyPropertyChanged("Priority");
                }
            }
        }
        #endregion Priority field

        #region ExpectedCompletionDate field

        public virtual DateTime? ExpectedCompletionDate
        {
            get
            {
                // Stored in UTC through ToUniversalTime and read back as local time, like the
                // policy dates.
                return _expectedCompletionDate.HasValue ? (DateTime?)_expectedCompletionDate.Value.ToLocalTime() : _expectedCompletionDate;
            }
            set
            {
                if (!ValueUtility.AreValuesEqual(value, ExpectedCompletionDate))
                {
                    if (!(value.HasValue))
                    {
                        _expectedCompletionDate = value;
                    }
                    else
                    {
                        _expectedCompletionDate = value.Value.ToUniversalTime();
                    }
                    NotifyPropertyChanged("ExpectedCompletionDate");
                }
            }
        }
        #endregion ExpectedCompletionDate field

        #region AssignedTechnician

        public virtual TechnicianInfo AssignedTechnician
        {
            get
            {
                return (string.IsNullOrEmpty(_assignedTechnician) ? null : new TechnicianInfo(_assignedTechnician));
            }
            set
            {
                if (value == null)
                {
                    if (!string.IsNullOrEmpty(_assignedTechnician))
                    {
                        _assignedTechnician = null;
                        this.NotifyPropertyChanged("AssignedTechnician");
                    }
                }
                else if (!ValueUtility.AreValuesEqual(value.Name, _assignedTechnician))
                {
                    // Assigning a different technician also stamps AssignedDate with the current
                    // time. That notification fires before the AssignedTechnician one. Clearing to
                    // null leaves AssignedDate unchanged.
                    _assignedTechnician = value.Name;
                    //Auto set the Assigned Date
                    AssignedDate = DateTime.Now;
                    this.NotifyPropertyChanged("AssignedTechnician");
                }
            }
        }

        public virtual DateTime? AssignedDate
        {
            get
            {
                // Stored through the data access layer like CreatedDate. AssignedTechnician sets
                // it with DateTime.Now whenever the technician name changes.
                return _assignedDate.HasValue ? (DateTime?)_assignedDate.Value.ToLocalTime() : _assignedDate;
            }
            set
            {
                if (!ValueUtility.AreValuesEqual(value, AssignedDate))
                {
                    if (!(value.HasValue))
                    {
                        _assignedDate = value;
                        NotifyPropertyChanged("AssignedDate");
                    }
                    else
                    {
                        using (DataAccess.DataAccess dao = DataAccessFactory.GetInstance())
                        {
                            _assignedDate = dao.ToStoredDateTime(DateUtility.ConvertNullableDateTime(value));
                        }
                        NotifyPropertyChanged("AssignedDate");
                    }
                }
            }
        }
        #endregion AssignedTechnician

        #region EnteredCompletionDate field

        public virtual DateTime? EnteredCompletionDate
        {
            get
            {
                // Complete fills this only when it is empty, so a completion date entered earlier
                // survives. ForceReopen clears it.
                return _enteredCompletionDate.HasValue ? (DateTime?)_enteredCompletionDate.Value.ToLocalTime() : _enteredCompletionDate;
            }
            set
            {
                if (!ValueUtility.AreValuesEqual(value, EnteredCompletionDate))
                {
                    if (!(value.HasValue))
                    {
                        _enteredCompletionDate = value;
                    }
                    else
                    {
                        _enteredCompletionDate = value.Value.ToUniversalTime();
                    }
                    NotifyPropertyChanged("EnteredCompletionDate");
                }
            }
        }
        #endregion EnteredCompletionDate field

        #region Attachments fields

        public virtual BaseAttachmentCollection Attachments
        {
            get
            {
                // The lazy loader is asked to fill _attachments on every read. The wrapper is
                // created once, with this order and "_parent" passed to it.
                _helper.LoadCollection("_attachments", this); //Load the lazy collections
                if (_attachmentsCollection == null)
                {
                    _attachmentsCollection = new BaseAttachmentCollection(_attachments, this, "_parent");
                    // The handler keeps _attachmentCount equal to the count of the underlying list
                    // after each change.
                    _attachmentsCollection.ListChanged += new ListChangedEventHandler(_attachmentsCollection_ListChanged);
                }
                return (_attachmentsCollection);
            }
        }

        protected virtual int AttachmentCount
        {
            get
            {
                // Returns the cached count, not a live one. It changes only when the Attachments
                // wrapper raises ListChanged or CopyTo copies it.
                return (_attachmentCount);
            }
        }

        private void _attachmentsCollection_ListChanged(object sender, System.ComponentModel.ListChangedEventArgs e)
        {
            _attachmentCount = _attachments.Count;
        }

        private WorkOrderNoteCollection WorkOrderNotes
        {
            get
            {
                // Unlike Attachments, this getter requests no lazy load; the wrapper is built over
                // _workOrderNotes as it stands. ListChanged is routed to the collection's own
                // OnWorkOrderNotesChanged handler.
                if (_workOrderNotesCollection == null)
                {
                    _workOrderNotesCollection = new WorkOrderNoteCollection(_workOrderNotes, this, "_parent");
                    _workOrderNotesCollection.ListChanged += new ListChangedEventHandler(_workOrderNotesCollection.OnWorkOrderNotesChanged);
                }
                return (_workOrderNotesCollection);
            }
        }

        public virtual IssueDescriptionWorkOrderNoteCollection IssueDescriptionNotes
        {
            // This and the typed note properties below are all read from the one WorkOrderNotes
            // wrapper.
            get { return WorkOrderNotes.IssueDescriptionNotes; }
        }

        public virtual ResolutionWorkOrderNoteCollection ResolutionNotes
        {
            get { return WorkOrderNotes.ResolutionNotes; }
        }

        public virtual TechnicianWorkOrderNoteCollection TechnicianNotes
        {
            get { return WorkOrderNotes.TechnicianNotes; }
        }

        public virtual EmailMessageWorkOrderNoteCollection EmailMessageNotes
        {
            get { return WorkOrderNotes.EmailMessageNotes; }
        }

        public virtual WorkOrderNoteCollection IssueDescriptionAndTechnicianNotes
        {
            get { return WorkOrderNotes.IssueDescriptionAndTechnicianNotes; }
        }
        #endregion Attachments field

        #region NameFormat fields

        public virtual string NotificationFromAddress
        {
            get
            {
                return (_notificationFromAddress);
            }
            set
            {
                if (!ValueUtility.AreValuesEqual(value, _notificationFromAddress))
                {
                    _notificationFromAddress = value;
                    NotifyPropertyChanged("NotificationFromAddress");
                }
            }
        }

        public virtual string NotificationCcAddress
        {
            get
            {
                return (_notificationCcAddress);
            }
            set
            {
                if (!ValueUtility.AreValuesEqual(value, _notificationCcAddress))
                {
                    _notificationCcAddress = value;
                    NotifyPropertyChanged("NotificationCcAddress");
                }
            }
        }

        public virtual string NotificationBccAddress
        {
            get
            {
                return (_notificationBccAddress);
            }
            set
            {
                if (!ValueUtility.AreValuesEqual(value, _notificationBccAddress))
                {
                    _notificationBccAddress = value;
                    NotifyPropertyChanged("NotificationBccAddress");
                }
            }
        }
        #endregion NameFormat fields

        #region UdfText fields

        protected virtual string UdfText1
        {
            get
            {
                // Protected read-only views. The constructor registers a UdfMappedFieldHelper for
                // each of these fields by name, and callers reach them through UserDefinedFields.
                return (_udfText1);
            }
        }

        protected virtual string UdfText2
        {
            get
            {
                return (_udfText2);
            }
        }

        protected virtual string UdfText3
        {
            get
            {
                return (_udfText3);
            }
        }

        protected virtual string UdfText4
        {
            get
            {
                return (_udfText4);
            }
        }

        protected virtual string UdfText5
        {
            get
            {
                return (_udfText5);
            }
        }

        protected virtual string UdfText6
        {
            get
            {
                return (_udfText6);
            }
        }
        #endregion UdfText fields

        #region UdfDate fields

        protected virtual DateTime? UdfDate1
        {
            get
            {
                return (_udfDate1);
            }
        }

        protected virtual DateTime? UdfDate2
        {
            get
            {
                return (_udfDate2);
            }
        }

        protected virtual DateTime? UdfDate3
        {
            get
            {
                return (_udfDate3);
            }
        }

        protected virtual DateTime? UdfDate4
        {
            get
            {
                return (_udfDate4);
            }
        }
        #endregion UdfDate fields

        protected virtual double? UdfDouble1
        {
            get
            {
                return (_udfDouble1);
            }
        }

        protected virtual int? UdfInt1
        {
            get
            {
                return (_udfInt1);
            }
        }

        protected virtual string UdfLookup1
        {
            get
            {
                return (_udfLookup1);
            }
        }

        protected virtual string UdfLookup2
        {
            get
            {
                return (_udfLookup2);
            }
        }

        #region TaskUdfLookup fields

        protected virtual string TaskLookup3
        {
            get
            {
                // Task lookups are exposed the same way as the UDF lookups, through the lookup
                // helper collection.
                return (_taskLookup3);
            }
        }

        protected virtual string TaskLookup4
        {
            get
            {
                return (_taskLookup4);
            }
        }

        protected virtual string TaskLookup5
        {
            get
            {
                return (_taskLookup5);
            }
        }

        protected virtual string TaskLookup6
        {
            get
            {
                return (_taskLookup6);
            }
        }

        protected virtual string TaskLookup7
        {
            get
            {
                return (_taskLookup7);
            }
        }

        protected virtual string TaskLookup8
        {
            get
            {
                return (_taskLookup8);
            }
        }
        #endregion TaskUdfLookup fields

        public virtual PolicyQuery PolicyQuery
        {
            get
            {
                // Builds a new query on every read. It uses the current classification names, the
                // location and department of the first invoice line item, and the full name of the
                // requestor's user. Absent values are passed as null, which CreatePolicyQuery
                // turns into name-only criteria.
                string priority = null;
                if(this.Priority != null)
                {
                    priority = this.Priority.Name;
                }

                string category = null;
                if(this.Category != null)
                {
                    category = this.Category.Name;
                }

                string subType = null;
                if(this.SubType != null)
                {
                    subType = this.SubType.Name;
                }

                string type = null;
                if(this.Type != null)
                {
                    type = this.Type.Name;
                }

                string location = null;
                // The Invoice getter creates the invoice on demand, so only the line item checks
                // can fail here. Line items after the first are ignored.
                if(this.Invoice != null
                   && this.Invoice.LineItems != null
                   && this.Invoice.LineItems.Count > 0
                   && this.Invoice.LineItems[0].Location != null)
                {
                    location = this.Invoice.LineItems[0].Location.Name;
                }

                string department = null;
                if(this.Invoice != null
                   && this.Invoice.LineItems != null
                   && this.Invoice.LineItems.Count > 0
                   && this.Invoice.LineItems[0].Department != null)
                {
                    department = this.Invoice.LineItems[0].Department.Name;
                }

                string requestor = null;
                // Requestor is also created on demand, so only a null User leaves requestor as
                // null.
                if(this.Requestor != null && this.Requestor.User != null)
                {
                    requestor = this.Requestor.User.FullName;
                }

                PolicyQuery query = WorkOrder.CreatePolicyQuery(requestor, department, location, type, subType, category, priority);

                return query;

            }
        }
        #endregion Accessors

        #region IsClosed Accessors
        /// <summary>
        /// Safe method to evalue if the WorkOrder is closed.
        /// </summary>
        public bool IsClosed
        {
            get
            {
                // Reads the field directly, so a null status counts as not closed.
                return (_status != null && _status.SystemStatus == WorkOrderSystemStatus.Closed);
            }
        }
        #endregion IsClosed Accessors

        #region Skill Routing Accessors

        /// <summary>
        /// Plain flag that raises no notification. CopyTo carries it over to the copy.
        /// </summary>
        public bool HasSkillRoutingExecuted { get; set; }

        public bool CanSkillRoutingAutoApply
        {
            get
            {
                // Passes names, not objects, so the static rule below can also be used without a
                // WorkOrder.
                return CanSkillRoutingAutoApplyToWorkOrder(SkillRoutingTechnician != null ? SkillRoutingTechnician.Name : null,
                                                           AssignedTechnician != null ? AssignedTechnician.Name : null);
            }
        }

        public static bool CanSkillRoutingAutoApplyToWorkOrder(string skillRoutingTechnicianName, string assignedTechnicianName)
        {
            // Auto-apply is allowed when skill routing named nobody, or named the technician who
            // is already assigned. The == comparison is ordinal and case-sensitive. Example:
            // (null, "techB") gives true, ("techA", "techA") gives true, and ("techA", "techB")
            // gives false.
            return ValueUtility.IsEmptyOrNullString(skillRoutingTechnicianName) ||
                    skillRoutingTechnicianName == assignedTechnicianName;
        }


        /// <summary>
        /// Skill Routing applied to the WorkOrder.  Returns null if no policy was applied.
        /// </summary>
        public SkillRoutingPolicy SkillRoutingPolicy
        {
            get
            {
                return _skillRoutingPolicy;
            }
            private set
            {
                // The setter is private, so SetSkillRoutingPolicy is the way in. It compares with
                // != rather than ValueUtility.AreValuesEqual.
                if (_skillRoutingPolicy != value)
                {
                    _skillRoutingPolicy = value;
                    NotifyPropertyChanged("SkillRoutingPolicy");
                }
            }
        }

        /// <summary>
        /// Name of the Skill Routing Policy.  The value will be empty if no policy has been applied.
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
                    // Returns an empty string rather than null when no policy is set.
                    return string.Empty;
                }
            }
        }

        /// <summary>
        /// Technician defined by Skill Routing to perform the WorkOrder.  Returns null if no policy was applied.
        /// </summary>
        public TechnicianInfo SkillRoutingTechnician
        {
            get
            {
                return _skillRoutingTechnician;
            }
            private set
            {
                if (_skillRoutingTechnician != value)
                {
                    _skillRoutingTechnician = value;
                    NotifyPropertyChanged("SkillRoutingTechnician");                    
                }
            }
        }

        /// <summary>
        /// The collection of Assignments made to the WorkOrder by Skill Routing.
        /// </summary>
        public AssignmentCollection PendingAssignments
        {
            get
            {
                // Returns the live collection, so callers add to it and remove from it directly.
                return _pendingAssignments;
            }
        }
        #endregion

        #region WorkOrderClassification
        public WorkOrderClassification WorkOrderClassification
        {
            get { return _workOrderClassification; }
        }
        #endregion WorkOrderClassification

        #endregion Accessors

        #region Methods

        /// <summary>
        /// Forces a notification that the Id has changed.  This allows dependent data to be rebound to the WorkOrder in a databinding scenario
        /// so that attachments, notes, and pending assignments can be referenced to the WorkOrder after an Add action.
        /// </summary>
        public void NotifyIdChanged()
        {
            this.NotifyPropertyChanged("Id");
        }

        /// <summary>
        /// Completes the work order by the Technician that will be filled out in the WorkOrder.CompletedStatusBy field.
        /// </summary>
        /// <param name="status">Status of the completed work order.</param>
        /// <param name="completedStatusBy">Technician who completed the work order.</param>
        public void Complete(WorkOrderStatus status, TechnicianInfo completedStatusBy)
        {
            // Reads completedStatusBy.Name before anything else, so a null technician throws
            // NullReferenceException and no field changes. The Technician overload below behaves
            // the same way.
            this.Complete(status, completedStatusBy.Name);
        }

        /// <summary>
        /// Completes the work order by the Technician that will be filled out in the WorkOrder.CompletedStatusBy field.
        /// </summary>
        /// <param name="status">Status of the completed work order.</param>
        /// <param name="completedStatusBy">Technician who completed the work order.</param>
        public void Complete(WorkOrderStatus status, Technician completedStatusBy)
        {
            this.Complete(status, completedStatusBy.Name);
        }

        /// <summary>
        /// Completes the current WorkOrder with a specified id and completed datetime.
        /// </summary>
        /// <param name="status">The status to complete the WorkOrder as.</param>
        /// <param name="completedStatusBy">Technician Id completing the WorkOrder.</param>
        internal void Complete(WorkOrderStatus status, string completedStatusBy)
        {
            // Returns without touching any completion field when the status is already current; a
            // null status throws on the Equals call. The status field is written directly,
            // bypassing the Status setter and its Closed and Open routing.
            if (status.Equals(_status))
                return;
            
            _status = status;
            NotifyPropertyChanged("Status");

            DateTime now = DateTime.Now;

            // Both dates come from the same local now, and their setters convert it to their
            // stored forms. An EnteredCompletionDate entered earlier is kept.
            CompletedStatusDate = now;
            CompletedStatusBy = new TechnicianInfo(completedStatusBy);

            if (!EnteredCompletionDate.HasValue)
            {
                EnteredCompletionDate = now;
            }

            TimeSpan timeSpan;
            // Elapsed time is the difference in ticks between now in UTC and the raw stored
            // _createdDate. That only matches wall-clock time when the stored creation date is
            // UTC. _createdDate.Value throws if the creation date was cleared.
            DateTime nowUtc = now.ToUniversalTime();
            timeSpan = new TimeSpan(nowUtc.Ticks - _createdDate.Value.Ticks);

            // Example: an order created 1 day, 2 hours, 5 minutes and 40 seconds ago gives
            // "1:2:5". Days are unbounded, while hours stay below 24 and minutes below 60.
            CompletedElapsedTimespan = string.Format(CompletedElapsedTimeSpanMask, timeSpan.Days,
                                                     timeSpan.Hours,
                                                     timeSpan.Minutes);
            // Convert.ToInt32 rounds to the nearest integer, with halves going to even, rather
            // than truncating. So TotalMinutes of 1565.67 stores 1566, and no notification is
            // raised.
            _completedElapsedMinutes = Convert.ToInt32(timeSpan.TotalMinutes);
        }

        public void Reopen(WorkOrderStatus status)
        {
            // Reopening to the current status does nothing; any other status is handled exactly as
            // ForceReopen.
            if (status.Equals(_status))
                return;

            ForceReopen(status);
        }

        public void ForceReopen(WorkOrderStatus status)
        {
            // No equality guard here, so it also resets the completion fields of an order that
            // already holds this status. Elapsed minutes become 0, not null.
            _status = status;
            NotifyPropertyChanged("Status");

            CompletedStatusDate = null;
            CompletedStatusBy = null;
            EnteredCompletionDate = null;
            CompletedElapsedTimespan = null;
            _completedElapsedMinutes = 0;
        }

        /// <summary>
        /// Method returns a policy query based off of the parameters
        /// </summary>
        /// <param name="requestor">requestor</param>
        /// <param name="department">department</param>
        /// <param name="location">location</param>
        /// <param name="type">type</param>
        /// <param name="subtype">subtype</param>
        /// <param name="category">category</param>
        /// <param name="priority">priority</param>
        /// <returns></returns>
        public static PolicyQuery CreatePolicyQuery(string requestor, string department, string location, string type, string subtype, string category, string priority)
        {

            // Always produces seven elements in a fixed order: Priority, Category, SubType, Type,
            // Location, Department, User. An empty or null value yields an element carrying only
            // the field name; a value yields the three-argument form with true and that value.
            // Example: priority "High" with everything else null gives a valued Priority element
            // followed by six name-only ones.
            IList<MatchCriteriaElement> elements = new List<MatchCriteriaElement>();
            MatchCriteriaElement element = null;

            if(string.IsNullOrEmpty(priority))
            {
                element = new ExactMatchCriteriaElement("Priority");
            }
            else
                element = new ExactMatchCriteriaElement("Priority", true, priority);
            
            elements.Add(element);

            if (string.IsNullOrEmpty(category))
            {
                element = new ExactMatchCriteriaElement("Category");
            }
            else
                element = new ExactMatchCriteriaElement("Category", true, category);

            elements.Add(element);

            if (string.IsNullOrEmpty(subtype))
            {
                element = new ExactMatchCriteriaElement("SubType");
            }
            else
                element = new ExactMatchCriteriaElement("SubType", true, subtype);

            elements.Add(element);

            if (string.IsNullOrEmpty(type))
            {
                element = new ExactMatchCriteriaElement("Type");
            }
            else
                element = new ExactMatchCriteriaElement("Type", true, type);

            elements.Add(element);

            // Location, department and requestor are tested with ValueUtility.IsEmptyOrNullString
            // instead of string.IsNullOrEmpty. The requestor value goes under the field name User.
            if (ValueUtility.IsEmptyOrNullString(location))
            {
                element = new ExactMatchCriteriaElement("Location");
            }
            else
                element = new ExactMatchCriteriaElement("Location", true, location);

            elements.Add(element);

            if (ValueUtility.IsEmptyOrNullString(department))
            {
                element = new ExactMatchCriteriaElement("Department");
            }
            else
                element = new ExactMatchCriteriaElement("Department", true, department);

            elements.Add(element);

            if (ValueUtility.IsEmptyOrNullString(requestor))
            {
                element = new ExactMatchCriteriaElement("User");
            }
            else
                element = new ExactMatchCriteriaElement("User", true, requestor);

            elements.Add(element);

            PolicyQuery query = new PolicyQuery(elements);

            return query;
        }

        public WorkOrderPolicyFieldsWrapper WorkOrderPolicyFieldsWrapper
        {
            // This property and WorkOrderPolicyFields below wrap this instance in a new object on
            // every read; nothing is cached.
            get { return new WorkOrderPolicyFieldsWrapper(this); }
        }

        public WorkOrderPolicyFields WorkOrderPolicyFields
        {
            get { return new WorkOrderPolicyFields(this); }
        }

        public void SetSkillRoutingPolicy(SkillRoutingPolicy policy, TechnicianInfo technician)
        {
            // Sets policy and technician together. Each private setter raises its own notification
            // only when its value changes.
            this.SkillRoutingPolicy = policy;
            this.SkillRoutingTechnician = technician;
        }

        public void ApplySkillRoutingTechnician()
        {
           // Copies the routed technician into AssignedTechnician, which stamps AssignedDate when
           // the name differs. With no routed technician this clears the assignment but keeps
           // AssignedDate.
           this.AssignedTechnician = SkillRoutingTechnician;   
        }

        public virtual WorkOrderNoteCollection CloneWorkOrderNotes()
        {
            // Each note object is added as is, without calling Clone, so the returned collection
            // holds this order's own note instances.
            WorkOrderNoteCollection notes = new WorkOrderNoteCollection();
            foreach (WorkOrderNote note in this.WorkOrderNotes)
            {
                notes.Add(note);
            }
            return notes;
        }

        public void AddNote(WorkOrderNote note)
        {
            // Each note is cloned with both flags true, and the clone, not the caller's object, is
            // added to the matching typed collection. Only issue description, resolution and
            // technician notes are handled; any other note type, such as an email message note, is
            // ignored without error.
            if (note is IssueDescriptionWorkOrderNote)
            {
                IssueDescriptionWorkOrderNote clone = (IssueDescriptionWorkOrderNote)note.Clone(true, true);
                IssueDescriptionNotes.Add((IssueDescriptionWorkOrderNote)clone);
            }
            else if (note is ResolutionWorkOrderNote)
            {
                ResolutionWorkOrderNote clone = (ResolutionWorkOrderNote)note.Clone(true, true);
                ResolutionNotes.Add((ResolutionWorkOrderNote)clone);
            }
            else if (note is TechnicianWorkOrderNote)
            {
                TechnicianWorkOrderNote clone = (TechnicianWorkOrderNote)note.Clone(true, true);
                TechnicianNotes.Add((TechnicianWorkOrderNote)clone);
            }
        }

        public override string ToString()
        {
            // Example: an unsaved order returns "WorkOrder:0".
            return ("WorkOrder:" + Id);
        }
        #endregion Methods

        #region IEditableObject Members

        public void BeginEdit()
        {
            // The IEditableObject calls delegate to the helper built in the constructor with this
            // instance.
            _editableObjectHelper.BeginEdit();
        }

        public void CancelEdit()
        {
            _editableObjectHelper.CancelEdit();
        }

        public void EndEdit()
        {
            _editableObjectHelper.EndEdit();
        }
        #endregion IEditableObject Members


        protected virtual void NotifyPropertyChanged(String eventInformation)
        {
            // Raises the event synchronously on the calling thread with the given property name,
            // and does nothing when there are no subscribers. Being virtual, derived types can
            // extend it.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(eventInformation));
            }
        }

        #region IClonableBOMObject Implementation

        /// <summary>
        /// Creates a new WorkOrder instance from this one including collections.
        /// </summary>
        /// <returns>New WorkOrder instance.</returns>
        public virtual object Clone()
        {
            // The default clone is deep and keeps the id, so the copy reports the same Id and
            // Identifier as this order.
            return Clone(true, false);
        }

        /// <summary>
        /// Creates a new WorkOrder instance from this one with or without collections.
        /// </summary>
        /// <param name="deepClone">Clone collections.</param>
        /// <returns>New WorkOrder instance.</returns>
        public virtual object Clone(bool deepClone)
        {
            return Clone(deepClone, false);
        }

        /// <summary>
        /// Creates a new WorkOrder instance from this one with or without collections and setting/not setting id.
        /// </summary>
        /// <param name="deepClone">Clone collections.</param>
        /// <param name="clearId">If true, the new instances Id will be set to 0.  If false the new instance will have the same id.</param>
        /// <returns>New WorkOrder instance.</returns>
        public virtual object Clone(bool deepClone, bool clearId)
        {
            // GetNewInstance is virtual, so a derived type gets a copy of its own type. The new
            // instance's constructor has already stamped fresh dates, which CopyTo then
            // overwrites.
            WorkOrder workOrder = GetNewInstance();
            CopyTo(workOrder, deepClone, clearId);

            return workOrder;
        }

        /// <summary>
        /// Copies all the properties from this instance to a given WorkOrder instance.
        /// </summary>
        /// <param name="copyTo">WorkOrder to copy properties to.</param>
        /// <param name="deepCopy">True to create "deep copies" meaning that collections are re-created instead of copying instance.  Note that currently child objects
        /// are copied by reference.</param>
        /// <param name="clearId">If true, Ids for the WorkOrder will be set to 0.  If false they will be copied over.</param>
        protected virtual void CopyTo(WorkOrder copyTo, bool deepCopy, bool clearId)
        {
            // Clearing resets _identifier to null so that Identifier refills it later from the
            // copy's own _id.
            if (clearId)
            {
                copyTo._id = 0;
                copyTo._identifier = null;
            }
            else
            {
                copyTo._id = this._id;
                copyTo._identifier = this._identifier;
            }

            // Scalar fields are copied directly, bypassing the setters. The copy raises no
            // notifications, and date fields keep their stored form unchanged.
            copyTo._assetId = this._assetId;
            copyTo._assignedDate = this._assignedDate;
            copyTo._assignedTechnician = this._assignedTechnician;
            copyTo._attachmentCount = this._attachmentCount;
            copyTo._category = this._category;
            copyTo._completedElapsedTimespan = this._completedElapsedTimespan;
            copyTo._completedStatusBy = this._completedStatusBy;
            copyTo._completedStatusDate = this._completedStatusDate;
            copyTo._createdBy = this._createdBy;
            copyTo._createdDate = this._createdDate;
            copyTo._description = this._description;
            copyTo._enteredCompletionDate = this._enteredCompletionDate;
            copyTo._expectedCompletionDate = this._expectedCompletionDate;
            copyTo._expectedCompletionOverdueAlarmDate = this._expectedCompletionOverdueAlarmDate;
            copyTo._expectedCompletionPendingDueAlarmDate = this._expectedCompletionPendingDueAlarmDate;
            copyTo._invoiceCharge = this._invoiceCharge;
            copyTo._invoiceDepartment = this._invoiceDepartment;
            copyTo._invoiceDepartmentNumber = this._invoiceDepartmentNumber;
            copyTo._invoiceHours = this._invoiceHours;
            copyTo._invoiceRate = this._invoiceRate;
            copyTo._originalHours = this._originalHours;
            copyTo._originalRate = this._originalRate;
            copyTo._originalCharge = this._originalCharge;
            copyTo._invoiceLocation = this._invoiceLocation;
            copyTo._lastModifiedBy = this._lastModifiedBy;
            copyTo._lastModifiedDate = this._lastModifiedDate;
            copyTo._policyId = this._policyId;
            copyTo._policyDueDate = this._policyDueDate;
            copyTo._serviceLevelAgreement = this._serviceLevelAgreement;
            copyTo._sLAName = this._sLAName;
            copyTo._notificationFromAddress = this._notificationFromAddress;
            copyTo._policy = this._policy;
            copyTo._policyOverdueAlarmDate = this._policyOverdueAlarmDate;
            copyTo._policyPendingDueAlarmDate = this._policyPendingDueAlarmDate;
            copyTo._priority = this._priority;
            copyTo._requestorCallbackPhoneExtension = this._requestorCallbackPhoneExtension;
            copyTo._requestorCallbackPhoneNumber = this._requestorCallbackPhoneNumber;
            copyTo._requestorEnteredDate = this._requestorEnteredDate;
            copyTo._requestorName = this._requestorName;
            copyTo._requestorId = this._requestorId;
            copyTo._requestorReplyBack = this._requestorReplyBack;
            copyTo._requestorUser = this._requestorUser;
            copyTo._resolution = this._resolution;
            copyTo._status = this._status;
            copyTo._subType = this._subType;
            copyTo._summary = this._summary;
            copyTo._type = this._type;
            copyTo._udfDate1 = this._udfDate1;
            copyTo._udfDate2 = this._udfDate2;
            copyTo._udfDate3 = this._udfDate3;
            copyTo._udfDate4 = this._udfDate4;
            copyTo._udfDouble1 = this._udfDouble1;
            copyTo._udfInt1 = this._udfInt1;
            copyTo._udfLookup1 = this._udfLookup1;
            copyTo._udfLookup2 = this._udfLookup2;
            copyTo._taskLookup3 = this._taskLookup3;
            copyTo._taskLookup4 = this._taskLookup4;
            copyTo._taskLookup5 = this._taskLookup5;
            copyTo._taskLookup6 = this._taskLookup6;
            copyTo._taskLookup7 = this._taskLookup7;
            copyTo._taskLookup8 = this._taskLookup8;
            copyTo._udfText1 = this._udfText1;
            copyTo._udfText2 = this._udfText2;
            copyTo._udfText3 = this._udfText3;
            copyTo._udfText4 = this._udfText4;
            copyTo._udfText5 = this._udfText5;
            copyTo._udfText6 = this._udfText6;
            copyTo._workOrderLifecyclePolicyName = this._workOrderLifecyclePolicyName;

            // Child and reference objects are shared with the source. This applies to the
            // status and policy as well.
            copyTo._skillRoutingPolicy = this._skillRoutingPolicy;
            copyTo._skillRoutingTechnician = this._skillRoutingTechnician;
            copyTo.HasSkillRoutingExecuted = this.HasSkillRoutingExecuted;

            copyTo._notificationCcAddress = this._notificationCcAddress;
            copyTo._notificationBccAddress = this._notificationBccAddress;

            // Shallow copy: the copy shares the invoice, the raw note and attachment lists, and
            // the wrapper collections themselves. Adding a note or attachment through either order
            // affects both, and the shared wrappers were built with this order as their owner
            // argument.
            if (!deepCopy)
            {
                //copy references instead of collections
                copyTo._invoice = this._invoice;

                copyTo._workOrderNotes = this._workOrderNotes;
                copyTo._workOrderNotesCollection = _workOrderNotesCollection;

                copyTo._attachments = this._attachments;
                copyTo._attachmentsCollection = this._attachmentsCollection;
            }
            else
            {
                // The invoice line maps onto the invoice fields copied above, so the copy builds its
                // own invoice over them.
                copyTo._invoice = null;

                // The WorkOrderNotes getter creates the wrapper when needed, so this check always
                // passes. Each note is cloned with the same deep and clearId flags and added to
                // the copy's own wrapper.
                if (this.WorkOrderNotes != null)
                {
                    foreach (WorkOrderNote note in this.WorkOrderNotes)
                    {
                        copyTo.WorkOrderNotes.Add(note.Clone(deepCopy, clearId) as WorkOrderNote);
                    }
                }

                if (this.Attachments != null)
                {
                    // Reading Attachments on both orders runs the lazy loader for each before the
                    // cloned attachments are added to the copy's wrapper.
                    foreach (BaseAttachment attachment in this.Attachments)
                    {
                        copyTo.Attachments.Add(attachment.Clone(deepCopy, clearId) as BaseAttachment);
                    }
                }
            }
        }

        /// <summary>
        /// Gets a new instance of the WorkOrder class.  Template objects will override this method to ensure that new instances of the WorkOrder class are of the correct type.
        /// </summary>
        /// <returns>New instance of the WorkOrder class.</returns>
        protected virtual WorkOrder GetNewInstance()
        {
            // Derived types override this so that Clone returns their own type.
            return new WorkOrder();
        }

        /// <summary>
        /// Gets a new instance of the WorkOrderTemplate class.  Template objects will override this method to ensure that new instances of the WorkOrder class are of the correct type.
        /// </summary>
        /// <returns>New instance of the WorkOrderTemplate class.</returns>
        protected virtual WorkOrderTemplate GetNewTemplateInstance()
        {
            // Template counterpart of GetNewInstance; it returns a plain WorkOrderTemplate unless
            // a derived type overrides it.
            return new WorkOrderTemplate();
        }
        #endregion IClonableObject Implementation
    }
}
