using System;
using System.Collections;
using BrariVan.Core.DataAccess;
using BrariVan.Utility.Common;

namespace BrariVan.Core.BOM.HelpDesk
{
	#region implementation
	
	/// <summary>
	/// Per-work-order record of when things happened, used to tell which events fall after the last
	/// monitoring run.
	/// </summary>
	[Serializable]
	[GenerateDAO(false)]
	public class WorkOrderLifecycleState : LazyPersistentObject, IBOMObjectWithId
	{
		#region member variables
		private int _id;
		private string _lockedBy;
		private DateTime? _lastMonitoredDate;
		private DateTime? _policyAppliedDate;
		private DateTime? _expectedCompletionDateLastModifiedDate;
		private DateTime? _assignedDate;
		private DateTime? _statusLastModifiedDate;
		private DateTime? _lastModifiedDate;
		private DateTime? _lastPublicModifiedDate;
		private DateTime? _createdDate;
		private DateTime? _completedStatusDate;
		private DateTime? _policyPendingDueAlarmDate;
		private DateTime? _policyOverdueAlarmDate;
		private DateTime? _expectedCompletionPendingDueAlarmDate;
		private DateTime? _expectedCompletionOverdueAlarmDate;
		private DateTime? _expectedCompletionDate;
		private DateTime? _policyDueDate;
		private WorkOrderStatus _status;
		private LazyLoaderHelper _helper;
		private int? _policyId;
		protected WorkOrderEventCollection _workOrderEventsCollection;
		protected IList _workOrderEvents = new ArrayList();
		#endregion member variables

		#region constructors
		public WorkOrderLifecycleState()
		{
			_helper = new LazyLoaderHelper(this);
		}
		#endregion constructors

		#region new interface

		#region properties
		public int Id
		{
			get { return _id; }
		}

		public string LockedBy
		{
			get { return _lockedBy; }
		}

		public DateTime? LastMonitoredDate
		{
			get
			{
				return _lastMonitoredDate;
			}
			// Non-null values are converted to the database's stored time representation before
			// being kept, so comparisons with the other dates use the same basis.
			set
			{
				if (!ValueUtility.AreValuesEqual(value, _lastMonitoredDate))
				{
					if (value == null)
					{
						_lastMonitoredDate = value;
					}
					else
					{
						using (DataAccess.DataAccess da = DataAccessFactory.GetInstance())
						{
							_lastMonitoredDate = da.ToStoredDateTime(value.ConvertNullableDateTime());
						}
					}
				}
			}
		}

		public virtual WorkOrderEventCollection WorkOrderEvents
		{
			get
			{
				// The events list is loaded lazily on first access; the wrapper is created once
				// and points its items back through their "_parent" field.
				_helper.LoadCollection("_workOrderEvents", this);
				if (_workOrderEventsCollection == null)
				{
					_workOrderEventsCollection = new WorkOrderEventCollection(_workOrderEvents, this, "_parent");
				}
				return _workOrderEventsCollection;
			}
		}

		public DateTime? LastModifiedDate
		{
			get { return _lastModifiedDate; }
		}

		public DateTime? LastPublicModifiedDate
		{
			get { return _lastPublicModifiedDate; }
		}

		public DateTime? PolicyAppliedDate
		{
			get { return _policyAppliedDate; }
		}

		public DateTime? AssignedDate
		{
			get { return _assignedDate; }
		}

		public DateTime? StatusLastModifiedDate
		{
			get { return _statusLastModifiedDate; }
		}

		public DateTime? ExpectedCompletionDateLastModifiedDate
		{
			get { return _expectedCompletionDateLastModifiedDate; }
		}

		public DateTime? CreatedDate
		{
			get { return _createdDate; }
		}

		public DateTime? PolicyPendingDueAlarmDate
		{
			get { return _policyPendingDueAlarmDate; }
		}

		public DateTime? PolicyOverdueAlarmDate
		{
			get { return _policyOverdueAlarmDate; }
		}

		public DateTime? ExpectedCompletionPendingDueAlarmDate
		{
			get { return _expectedCompletionPendingDueAlarmDate; }
		}

		public DateTime? ExpectedCompletionOverdueAlarmDate
		{
			get { return _expectedCompletionOverdueAlarmDate; }
		}

		public DateTime? PolicyDueDate
		{
			get { return _policyDueDate; }
		}

		public DateTime? ExpectedCompletionDate
		{
			get { return _expectedCompletionDate; }
		}

		public DateTime? CompletedStatusDate
		{
			get { return _completedStatusDate; }
		}

		public WorkOrderStatus Status
		{
			get { return _status; }
		}

		public int? PolicyId
		{
			get { return _policyId; }
		}

		/// <summary>
		/// true if any property of the associated work order was modified
		/// </summary>
		public bool IsModified
		{
			get
			{
				return LastModifiedDate != null;
			}
		}
		/// <summary>
		/// Status was modified after CreatedDate
		/// </summary>
		public bool IsStatusModified
		{
			get
			{
				return StatusLastModifiedDate != null;
			}
		}
		/// <summary>
		/// true if Status of associated WorkOrder is closed
		/// </summary>
		public bool IsCompleted
		{
			get
			{
				// Throws NullReferenceException if no status has been loaded.
				return _status.SystemStatus == WorkOrderSystemStatus.Closed;
			}
		}
		/// <summary>
		/// true if associated work order was modified since last time lifecycle was monitored
		/// </summary>
		public bool IsModifiedSinceLastMonitor
		{
			get
			{
				return IsSinceLastMonitor(this.LastModifiedDate);
			}
		}
		/// <summary>
		/// true if associated work order's public properties were modified since last time lifecycle was monitored
		/// </summary>
		public bool IsPublicModifiedSinceLastMonitor
		{
			get
			{
				return IsSinceLastMonitor(this.LastPublicModifiedDate);
			}
		}
		/// <summary>
		/// true if associated work order was assigned since last time lifecycle was monitored
		/// </summary>
		public bool IsAssignedSinceLastMonitor
		{
			get
			{
				return IsSinceLastMonitor(this.AssignedDate);
			}
		}
		/// <summary>
		/// true if status of associated work order was modified since last time lifecycle was monitored
		/// </summary>
		public bool IsStatusModifiedSinceLastMonitor
		{
			get
			{
				return IsSinceLastMonitor(this.StatusLastModifiedDate);
			}
		}

		/// <summary>
		/// true if associated work order was created since last time lifecycle was monitored
		/// </summary>
		public bool IsCreatedSinceLastMonitor
		{
			get
			{
				return IsSinceLastMonitor(this.CreatedDate);
			}
		}
		/// <summary>
		/// true if associated work order was completed since last time lifecycle was monitored
		/// </summary>
		public bool IsCompletedSinceLastMonitor
		{
			get
			{
				return IsSinceLastMonitor(this.CompletedStatusDate);
			}
		}
		/// <summary>
		/// true if policy alarm for pending state was triggered since last time lifecycle was monitored
		/// </summary>
		public bool IsPolicyPendingDueAlarmSinceLastMonitor
		{
			get
			{
				return IsSinceLastMonitor(this.PolicyPendingDueAlarmDate);
			}
		}
		/// <summary>
		/// true if policy alarm for overdue state was triggered since last time lifecycle was monitored
		/// </summary>
		public bool IsPolicyOverdueAlarmSinceLastMonitor
		{
			get
			{
				return IsSinceLastMonitor(this.PolicyOverdueAlarmDate);
			}
		}
		/// <summary>
		/// true if expected completion pending alarm was triggered since last time lifecycle was monitored
		/// </summary>
		public bool IsExpectedCompletionPendingDueAlarmSinceLastMonitor
		{
			get
			{
				return IsSinceLastMonitor(this.ExpectedCompletionPendingDueAlarmDate);
			}
		}
		/// <summary>
		/// true if expected completion overdue alarm was triggered since last time lifecycle was monitored
		/// </summary>
		public bool IsExpectedCompletionOverdueAlarmSinceLastMonitor
		{
			get
			{
				return IsSinceLastMonitor(this.ExpectedCompletionOverdueAlarmDate);
			}
		}
		/// <summary>
		/// true if associated work order reached policy due date since last time lifecycle was monitored
		/// </summary>
		public bool IsPolicyDueSinceLastMonitor
		{
			get
			{
				return IsSinceLastMonitor(this.PolicyDueDate);
			}
		}
		/// <summary>
		/// true if associated work order reached expected completion date since last time lifecycle was monitored
		/// </summary>
		public bool IsExpectedCompletionSinceLastMonitor
		{
			get
			{
				return IsSinceLastMonitor(this.ExpectedCompletionDate);
			}
		}
		#endregion properties

		#region methods
		/// <summary>
		/// True only when the date is set, already in the past by database time, and not earlier
		/// than the last monitor run; with no run recorded yet, any past date counts. A date equal
		/// to the last run counts, so such an event can be reported by two runs.
		/// </summary>
		public bool IsSinceLastMonitor(DateTime? dateTime)
		{
			bool isSinceLastMonitor = false;
			if (dateTime == null)
			{
				isSinceLastMonitor = false;
			}
			else if (IsInPast((DateTime)dateTime))
			{
				if (_lastMonitoredDate == null)
				{
					isSinceLastMonitor = true;
				}
				else
				{
					isSinceLastMonitor = dateTime >= _lastMonitoredDate;
				}
			}
			else
			{
				isSinceLastMonitor = false;
			}

			return isSinceLastMonitor;
		}

		public override string ToString()
		{
			return "WorkOrderLifeCycleState:" + Id;
		}
		#endregion

		/// <summary>
		/// Compares against the current time converted to the stored form, so dates read from the
		/// database and the clock share one basis.
		/// </summary>
		private bool IsInPast(DateTime dateTime)
		{
			using(DataAccess.DataAccess da = DataAccessFactory.GetInstance())
			{
				DateTime dbNow = da.ToStoredDateTime(DateTime.Now);
			
				return dateTime < dbNow;
			}		
		}
		#endregion

	}

	#endregion
}
