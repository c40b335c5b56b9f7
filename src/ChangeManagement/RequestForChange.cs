using System;
using System.ComponentModel;
using System.Collections;

using BrariVan.Utility.Common;
using BrariVan.Core.DataAccess;

using DevExpress.Xpo;

namespace BrariVan.Core.BOM.ChangeManagement
{
	/// <summary>
	/// Class RequestForChange defines a application modifying change.
	/// </summary>
	[GenerateDAO(false)]
	public class RequestForChange : 
		IClonableBOMObject,
		IBOMObjectWithId,
		INotifyPropertyChanged,
		IEditableObject,
		IEquatable<RequestForChange>
	{
		#region Definitions
		/// <summary>
		/// Backs BeginEdit, CancelEdit and EndEdit so that this object can be edited as a
		/// transaction.
		/// </summary>
		EditableObjectHelper _editableObjectHelper;

		int _id;
		int _version;
		WorkflowManager _workflowManager;
		DateTime _createdDate;
		DateTime _lastModifiedDate;
		DateTime? _dueDate;
		DateTime? _finalDecisionDate;
		string _policyName;
		DateTime? _cancelledDate;
		DateTime? _lastMonitoredDate;
		string _instructions;
		int _policyId;
		int _workOrderId;
		int _requiredNumberOfApprovals;
		RequestForChangeStatusType _status;
		RequestForChangeStatusInfo _statusInfo;
		ApprovalWorkflowType _approvalWorkflow;
		ApprovalWorkflowInfo _approvalWorkflowInfo;
		DecisionCollection _decisionsCollection;
		/// <summary>
		/// This is the raw list behind Decisions. It is wrapped by a DecisionCollection only on
		/// first access to Decisions.
		/// </summary>
		IList _decisions = new ArrayList();

		/// <summary>
		/// Decisions are sorted ascending on this property name when the collection is first built.
		/// </summary>
		string DecisionSortPropertyName = "Order";

		#endregion

		#region Constructors

		/// <summary>
		/// Constructor for RequestForChange. No workflow manager is created.
		/// </summary>
		public RequestForChange( )
		{
			// Every constructor builds the edit helper, including the workflow constructor, which
			// chains here through this().
			_editableObjectHelper = new EditableObjectHelper( this );
		}

		/// <summary>
		/// Constructor for RequestForChange.
		/// </summary>
		/// <param name="approvalWorkflow">The approval workflow for this decision. Used to instantiate
		/// the correct workflow manager.</param>
		RequestForChange( ApprovalWorkflowType approvalWorkflow ) : this()
		{
			// This must be set before WorkflowManager is first read, because the manager is
			// created lazily from this value.
			_approvalWorkflow = approvalWorkflow;
		}

		#endregion

		#region Properties

		/// <summary>
		/// Gets the id of this object.
		/// Will return 0 if the object has not been saved to the database yet.
		/// </summary>
		public virtual int Id
		{
			get { return _id; }
		}

		/// <summary>
		/// Gets the creation date.
		/// </summary>
		public DateTime CreatedDate
		{
			get 
			{
				// Dates are kept in stored form and converted to local time on every read.
				return _createdDate.ToLocalTime(); 
			}
		}

		/// <summary>
		/// Gets the last modified date.
		/// </summary>
		public DateTime LastModifiedDate
		{
			get
			{
				return _lastModifiedDate.ToLocalTime();
			}
		}

		/// <summary>
		/// Gets the due date for the request.
		/// </summary>
		public virtual DateTime? DueDate
		{
			get
			{
				// A null date stays null. Only a present value is converted to local time.
				return ( ( _dueDate.HasValue ) && ( _dueDate.HasValue ) ) ?
					new DateTime?( _dueDate.Value.ToLocalTime() ) : _dueDate;
			}
		}

		/// <summary>
		/// Gets the that the final decision was made.
		/// </summary>
		public virtual DateTime? FinalDecisionDate
		{
			get
			{
				return ( ( _finalDecisionDate.HasValue ) && ( _finalDecisionDate.HasValue ) ) ?
					new DateTime?( _finalDecisionDate.Value.ToLocalTime() ) : _finalDecisionDate;
			}
		}

		/// <summary>
		/// Gets the policy name.
		/// </summary>
		public string PolicyName
		{
			get { return _policyName; }
			internal set
			{
				// PropertyChanged is raised only when the value actually changes, and the same
				// holds for the other setters.
				if ( !ValueUtility.AreValuesEqual( value, _policyName ) )
				{
					_policyName = value;
					NotifyPropertyChanged( "PolicyName" );
				}
			}
		}

		/// <summary>
		/// Gets the cancelled date.
		/// </summary>
		public virtual DateTime? CancelledDate
		{
			get
			{
				return ( ( _cancelledDate.HasValue ) && ( _cancelledDate.HasValue ) ) ?
					new DateTime?( _cancelledDate.Value.ToLocalTime() ) : _cancelledDate;
			}
		}

		/// <summary>
		/// Gets the last monitored date.
		/// </summary>
		public virtual DateTime? LastMonitoredDate
		{
			get
			{
				return ( ( _lastMonitoredDate.HasValue ) && ( _lastMonitoredDate.HasValue ) ) ?
					new DateTime?( _lastMonitoredDate.Value.ToLocalTime() ) : _lastMonitoredDate;
			}
		}

		/// <summary>
		/// Gets or sets the special instructions.
		/// </summary>
		public string Instructions
		{
			get { return _instructions; }
			set
			{
				if ( !ValueUtility.AreValuesEqual( value, _instructions ) )
				{
					// An empty string is stored as null, so an empty value and a missing value
					// read back the same.
					_instructions = (value == string.Empty) ? null : value;
					NotifyPropertyChanged( "Instructions" );
				}
			}
		}

		/// <summary>
		/// Gets and sets the asset management policy that generated this request for change.
		/// </summary>
		public int PolicyId
		{
			get { return _policyId; }
			internal set
			{
				if ( !ValueUtility.AreValuesEqual( value, _policyId ) )
				{
					_policyId = value;
					NotifyPropertyChanged( "PolicyId" );
				}
			}
		}

		public int WorkOrderId
		{
			get { return _workOrderId; }
			internal set
			{
				if ( !ValueUtility.AreValuesEqual( value, _workOrderId ) )
				{
					_workOrderId = value;
					NotifyPropertyChanged( "WorkOrderId" );
				}
			}
		}

		/// <summary>
		/// Gets and sets the required number of approvals for this request.
		/// </summary>
		public int RequiredNumberOfApprovals
		{
			get { return _requiredNumberOfApprovals; }
			internal set
			{
				if ( !ValueUtility.AreValuesEqual( value, _requiredNumberOfApprovals ) )
				{
					_requiredNumberOfApprovals = value;
					NotifyPropertyChanged( "RequiredNumberOfApprovals" );
				}
			}
		}

		/// <summary>
		/// Gets and sets the type of status this request is in.
		/// </summary>
		public RequestForChangeStatusType Status
		{
			get { return _status; }
			internal set
			{
				if ( !ValueUtility.AreValuesEqual( value, _status ) )
				{
					_status = value;
					NotifyPropertyChanged( "Status" );
				}
			}
		}
		/// <summary>
		/// Gets the localized name of the status.
		/// </summary>
		public string LocalizedStatus
		{
			get
			{
				if ( _statusInfo == null )
				{
					return null;
				}
				// The status info is loaded separately from the status. If Status changed after
				// loading, the ids differ, and this throws rather than return the name of a
				// different status.
				if ( _statusInfo.Id != (int)_status )
				{
					throw new BOMException( BOMErrorCode.StaleEnumPropertyError,
						"RequestForChange", "Status" );
				}
				return _statusInfo.LocalizedName;
			}
		}

		/// <summary>
		/// Gets and sets the type of approval workflow this request uses.
		/// </summary>
		public ApprovalWorkflowType ApprovalWorkflow
		{
			get { return _approvalWorkflow; }
			internal set
			{
				if ( !ValueUtility.AreValuesEqual( value, _approvalWorkflow ) )
				{
					_approvalWorkflow = value;
					NotifyPropertyChanged( "ApprovalWorkflow" );
				}
			}
		}

		/// <summary>
		/// Gets the localized name of the approval workflow.
		/// </summary>
		public string LocalizedApprovalWorkflow
		{
			get
			{
				if ( _approvalWorkflowInfo == null )
				{
					return null;
				}
				// This is the same check as in LocalizedStatus: a workflow info record that no
				// longer matches ApprovalWorkflow throws instead of giving a wrong name.
				if ( _approvalWorkflowInfo.Id != (int)_approvalWorkflow )
				{
					throw new BOMException( BOMErrorCode.StaleEnumPropertyError,
						"RequestForChange", "ApprovalWorkflow" );
				}
				return _approvalWorkflowInfo.LocalizedName;
			}
		}

		public virtual DecisionCollection Decisions
		{
			get
			{
				// The collection is built once, bound to this request, and sorted by Order.
				// UnDirty stops the build and the sort from counting as changes.
				if ( _decisionsCollection == null )
				{
					_decisionsCollection = new DecisionCollection( _decisions, this,
						"_requestForChange" );
					_decisionsCollection.ApplySort( DecisionSortPropertyName,
						ListSortDirection.Ascending );					
					_decisionsCollection.UnDirty();
				}
				return _decisionsCollection;
			}
		}
		protected virtual int Version
		{
			get { return _version; }
		}
		protected virtual RequestForChangeStatusInfo StatusInfo
		{
			get { return _statusInfo; }
		}

		protected virtual ApprovalWorkflowInfo ApprovalWorkflowInfo
		{
			get { return _approvalWorkflowInfo; }
		}

		/// <summary>
		/// Gets the decisions that is currently active.
		/// </summary>
		public DecisionCollection ActiveDecisions
		{
			get
			{
				// A new, unbound collection is returned on each call. Adding to it or removing
				// from it leaves Decisions untouched.
				DecisionCollection decisions = new DecisionCollection();
				foreach ( Decision decision in Decisions )
				{
					if ( decision.IsActive )
					{
						decisions.Add( decision );
					}
				}

				return decisions;
			}
		}

		/// <summary>
		/// Gets the decisions that have been decided (Approved, Rejected, Cancelled, 
		/// or Abstained).
		/// </summary>
		public DecisionCollection DecidedDecisions
		{
			get
			{
				DecisionCollection decisions = new DecisionCollection();
				foreach ( Decision decision in Decisions )
				{
					if ( decision.IsDecided )
					{
						decisions.Add( decision );
					}
				}

				return decisions;
			}
		}

		/// <summary>
		/// Gets whether this request for change has been cancelled.
		/// </summary>
		public bool IsCancelled
		{
			get { return _status == RequestForChangeStatusType.Cancelled; }
		}

		/// <summary>
		/// Gets whether this request for change was cancelled in the last monitor interval. 
		/// </summary>
		public bool IsCancelledSinceLastMonitor
		{
			get
			{
				// The stored cancelled date is passed in, and the test requires it to be in the
				// past and no earlier than the last monitored date.
				return ( _status == RequestForChangeStatusType.Cancelled &&
					IsSinceLastMonitor( _cancelledDate, DateTimeType.Local ) );
			}
		}

		/// <summary>
		/// Gets whether this request for change has been decided.
		/// </summary>
		public bool IsDecided
		{
			get
			{
				return ( _status == RequestForChangeStatusType.Approved ||
					_status == RequestForChangeStatusType.Rejected );
			}
		}

		/// <summary>
		/// Gets whether this request for change has been decided in the last monitor
		/// interval.
		/// </summary>
		public bool IsFinalDecisionSinceLastMonitor
		{
			get
			{
				// Only Approved and Rejected count here. A cancelled request never reports a final
				// decision.
				return ( IsDecided &&
					IsSinceLastMonitor( _finalDecisionDate, DateTimeType.Local ) );
			}
		}

		/// <summary>
		/// Gets whether this request for change is overdue since the last monitor interval.
		/// </summary>
		public bool IsOverdueSinceLastMonitor
		{
			// Status is not checked, so any past due date on or after the last monitor run counts,
			// whatever state the request is in. A null due date gives false.
			get	{ return IsSinceLastMonitor( _dueDate, DateTimeType.Local ); }
		}

		/// <summary>
		/// Build a RequestForChange instance from an ChangeManagementPolicy template.
		/// </summary>
		/// <param name="changeManagementPolicy">The change management policy to base the request on.</param>
		/// <param name="workOrder">The work order generating this request.</param>
		/// <param name="createdDate">The effective date.</param>
		/// <param name="createdDateType">Local or UTC.</param>
		/// <param name="dueDate">Optionally, the due date.</param>
		/// <param name="dueDateType">Local or UTC.</param>
		/// <returns>AssetRequestForChange instance.</returns>
		public static RequestForChange BuildRequestForChange(
			ChangeManagementPolicy changeManagementPolicy,
			HelpDesk.WorkOrder workOrder,
			DateTime createdDate,
			DateTimeType createdDateType,
			DateTime? dueDate,
			DateTimeType dueDateType )
		{
			// The variable holds the new request. Its workflow type comes from the policy, so the
			// matching manager is created on the next line.
			RequestForChange decision =
				new RequestForChange( changeManagementPolicy.ApprovalWorkflow );
			// Reading WorkflowManager here creates the manager. Initialization fills in the dates,
			// policy and work-order data.
			decision.WorkflowManager.InitializeWorkflow( changeManagementPolicy, workOrder,
				createdDate, createdDateType, dueDate, dueDateType );
			
			return decision;
		}
		internal WorkflowManager WorkflowManager
		{
			get 
			{
				// The manager is created only once. Changing ApprovalWorkflow later does not
				// replace an existing manager.
				if ( _workflowManager == null )
				{
					_workflowManager = WorkflowManager.CreateWorkflowManager(
						_approvalWorkflow, this );
				}

				return _workflowManager; 
			}
		}

		/// <summary>
		/// Cancels a request for change.
		/// </summary>
		/// <param name="cancelDate">The effective date the request was cancelled.</param>
		/// <param name="cancelDateType">The date type of the cancel date (Local or UTC).
		/// </param>
		public void Cancel( DateTime cancelDate, DateTimeType cancelDateType )
		{
			// Setting the status and the cancelled date is left to the workflow manager.
			WorkflowManager.Cancel( cancelDate, cancelDateType );
		}

		/// <summary>
		/// Determines whether a datetime is after the 
		/// last monitored date.
		/// </summary>
		/// <param name="dateTime">The date to evaluate</param>
		/// <param name="dateTimeType">The date type (Local or UTC) of the date to evaluate</param>
		/// <returns>true if the date to evaluate is an actual date and the 
		/// date is after the last monitored date, otherwise false.</returns>
		public bool IsSinceLastMonitor( DateTime? dateTime, DateTimeType dateTimeType )
		{
			bool status = false;
			DateTime? converted =  null;
			// A null input converts to null and gives false.
			DateTimeHelper.NullableSet( ref converted, dateTime, dateTimeType, true );
			if ( converted == null )
			{
				status = false;
			}
			else if ( IsInPast( (DateTime)converted, DateTimeType.Local ) )
			{
				if ( _lastMonitoredDate == null )
				{
					// A request that has never been monitored counts any past date.
					status = true;
				}
				else
				{
					// The boundary is inclusive: a date equal to the last monitored date counts.
					status = (converted >= _lastMonitoredDate);
				}
			}
			else
			{
				status = false;
			}

			return status;
		}

		/// <summary>
		/// Sets the last monitored date.
		/// </summary>
		/// <param name="value">The date to set.
		/// </param>
		/// <param name="dateTimeType">The date type.
		/// </param>
		public void SetLastMonitoredDate( DateTime? value, DateTimeType dateTimeType )
		{
			DateTimeHelper.NullableSet( ref _lastMonitoredDate, value, dateTimeType, true,
				new DateTimeHelper.NotifyValueChanged( NotifyPropertyChanged ),
				"LastMonitoredDate" );
		}

		/// <summary>
		/// Sets the last modified date.
		/// </summary>
		/// <param name="value">The date to set.
		/// </param>
		/// <param name="dateTimeType">The date type.
		/// </param>
		public void SetLastModifiedDate( DateTime value, DateTimeType dateTimeType )
		{
			DateTimeHelper.Set( ref _lastModifiedDate, value, dateTimeType, true,
				new DateTimeHelper.NotifyValueChanged( NotifyPropertyChanged ),
				"LastModifiedDate" );
		}

		/// <summary>
		/// Sets the final decision date.
		/// </summary>
		/// <param name="value">The date to set.
		/// </param>
		/// <param name="dateTimeType">The date type.
		/// </param>
		internal void SetFinalDecisionDate( DateTime? value, DateTimeType dateTimeType )
		{
			DateTimeHelper.NullableSet( ref _finalDecisionDate, value, dateTimeType, true,
				new DateTimeHelper.NotifyValueChanged( NotifyPropertyChanged ),
				"FinalDecisionDate" );
		}

		/// <summary>
		/// Sets the created date.
		/// </summary>
		/// <param name="value">The date to set.
		/// </param>
		/// <param name="dateTimeType">The date type.
		/// </param>
		internal void SetCreatedDate( DateTime value, DateTimeType dateTimeType )
		{
			DateTimeHelper.Set( ref _createdDate, value, dateTimeType, true,
				new DateTimeHelper.NotifyValueChanged( NotifyPropertyChanged ),
				"CreatedDate" );
		}

		/// <summary>
		/// Sets the due date.
		/// </summary>
		/// <param name="value">The date to set.
		/// </param>
		/// <param name="dateTimeType">The date type.
		/// </param>
		internal void SetDueDate( DateTime? value, DateTimeType dateTimeType )
		{
			DateTimeHelper.NullableSet( ref _dueDate, value, dateTimeType, true,
				new DateTimeHelper.NotifyValueChanged( NotifyPropertyChanged ),
				"DueDate" );
		}

		/// <summary>
		/// Sets the cancelled date.
		/// </summary>
		/// <param name="value">The date to set.
		/// </param>
		/// <param name="dateTimeType">The date type.
		/// </param>
		internal void SetCancelledDate( DateTime? value, DateTimeType dateTimeType )
		{
			DateTimeHelper.NullableSet( ref _cancelledDate, value, dateTimeType, true,
				new DateTimeHelper.NotifyValueChanged( NotifyPropertyChanged ),
				"CancelledDate" );
		}

		#endregion

		#region INotifyPropertyChanged Members

		/// <summary>
		/// The handler field is excluded from serialization, so subscribers are not carried along
		/// with a serialized copy.
		/// </summary>
		[NonSerialized]
		PropertyChangedEventHandler _notifyPropertyChanged;
		/// <summary>
		/// Event triggered when a property is changed in the request for change.
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged
		{
			add { _notifyPropertyChanged += value; }
			remove { _notifyPropertyChanged -= value; }
		}

		/// <summary>
		/// Triggers when a value is changed on this object.
		/// </summary>
		/// <param name="eventInformation">Parameter containing the property that 
		/// was changed.</param>
		internal void NotifyPropertyChanged( string eventInformation )
		{
			// With no subscribers, nothing is raised.
			if ( _notifyPropertyChanged != null ) _notifyPropertyChanged( this, 
				new PropertyChangedEventArgs( eventInformation ) );
		}

		#endregion

		#region ToString

		/// <summary>
		/// Returns the request for change as a string.
		/// </summary>
		/// <returns>The object as a string.</returns>
		public override string ToString()
		{
			return( "RequestForChange:" + Id );
		}
		#endregion

		#region Clonable Members

		/// <summary>
		/// Creates a clone copy of this object.
		/// </summary>
		/// <returns>The cloned object.</returns>
		public object Clone()
		{
			return Clone( true );
		}

		/// <summary>
		/// Creates a clone copy of this object.
		/// </summary>
		/// <param name="deepClone">When true, all properties that are a database managed
		/// object will also be cloned. When false, the references to these objects will be
		/// copied.</param>
		/// <returns>The cloned object.</returns>
		public object Clone( bool deepClone )
		{
			return Clone( deepClone, false );
		}

		/// <summary>
		/// Creates a clone copy of this object.
		/// </summary>
		/// <param name="deepClone">When true, all properties that are a database managed
		/// object will also be cloned. When false, the references to these objects will be
		/// copied.</param>
		/// <param name="clearId">When true, the cloned object's database id is set to 0, 
		/// to allow it to be written to the database as new object.
		/// Dependent objects like properties are only cloned if deep clone is specified.
		/// Again, only the dependent objects have the id cleared, not the object itself.</param>
		/// <returns>The cloned object.</returns>
		public object Clone( bool deepClone, bool clearId )
		{
			// The clone gets its own edit helper and has no subscribers. Its workflow manager is
			// created lazily on first use.
			RequestForChange cloned = new RequestForChange();
			if ( !clearId )
			{
				cloned._id = _id;
			}
			cloned._createdDate = _createdDate;
			cloned._lastModifiedDate = _lastModifiedDate;
			cloned._dueDate = _dueDate;
			cloned._finalDecisionDate = _finalDecisionDate;
			cloned._policyName = _policyName;
			cloned._cancelledDate = _cancelledDate;
			cloned._lastMonitoredDate = _lastMonitoredDate;
			cloned._instructions = _instructions;
			cloned._policyId = _policyId;
			cloned._workOrderId = _workOrderId;
			cloned._requiredNumberOfApprovals = _requiredNumberOfApprovals;
			cloned._status = _status;
			cloned._approvalWorkflow = _approvalWorkflow;

			// A shallow clone shares the same decision list and collection, so a decision added
			// through either object appears in both.
			if ( !deepClone )
			{
				cloned._decisions = _decisions;
				cloned._decisionsCollection = _decisionsCollection;
			}
			else if ( Decisions != null )
			{
				// A deep clone copies each decision and adds it through cloned.Decisions, which
				// first builds the clone's own collection.
				foreach ( Decision decision in Decisions )
				{
					cloned.Decisions.Add( (Decision)
						decision.Clone( deepClone, clearId ) );
				}
			}

			return cloned;
		}

		#endregion

		#region IEditableObject Members
		/// <summary>
		/// Begins an edit.
		/// </summary>
		public void BeginEdit()
		{
			_editableObjectHelper.BeginEdit();
		}

		/// <summary>
		/// Cancels an edit.
		/// </summary>
		public void CancelEdit()
		{
			_editableObjectHelper.CancelEdit();
		}

		/// <summary>
		/// Ends an edit.
		/// </summary>
		public void EndEdit()
		{
			_editableObjectHelper.EndEdit();
		}
		#endregion

		#region Private Methods

		/// <summary>
		/// Determines whether a date is in the past based on type.
		/// </summary>
		/// <param name="dateTime">The date.</param>
		/// <param name="dateTimeType">Local or UTC.</param>
		/// <returns>true if in the past, otherwise false.</returns>
		bool IsInPast( DateTime dateTime, DateTimeType dateTimeType )
		{
			DateTime converted = new DateTime();
			DateTimeHelper.Set( ref converted, dateTime, dateTimeType, true );
			// A data access instance is opened and disposed on each call.
			using ( DataAccess.DataAccess dataAccess = DataAccessFactory.GetInstance() )
			{
				// The current time is converted to stored form so that it compares like-for-like
				// with the converted date.
				DateTime now = dataAccess.ToStoredDateTime( DateTime.Now, true );
				return converted < now;
			}
		}
		#endregion

		#region IEquatable<RequestForChange> Members

		/// <summary>
		/// Determine if equal to another RequestForChange.
		/// </summary>
		/// <param name="requestForChange">The object to compare to.</param>
		/// <returns>True if requestForChange is equal.</returns>
		public bool Equals( RequestForChange requestForChange )
		{
			// Equality uses only the id. Two unsaved requests, both with id 0, are therefore
			// equal.
			if ( requestForChange == null )
			{
				return false;
			}

			return this._id == requestForChange._id;
		}

		/// <summary>
		/// Determine equality to another object.
		/// </summary>
		/// <param name="obj">Another object to compare to.</param>
		/// <returns>True if equal.</returns>
		public override bool Equals( object obj )
		{
			if ( Object.ReferenceEquals( this, obj ) )
			{
				return true;
			}

			return this.Equals( obj as RequestForChange );
		}

		/// <summary>
		/// Gets a hash code which uniquely identifies this object.
		/// </summary>
		/// <returns>Hash code.</returns>
		public override int GetHashCode()
		{
			// The hash follows the id, so an instance should not sit in a hashed collection while
			// its id changes, for example on first save.
			return this._id;
		}
		#endregion
	}
}
