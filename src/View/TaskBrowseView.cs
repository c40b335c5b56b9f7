using System;
using BrariVan.Core.DataAccess ;
using BrariVan.Utility.Common ;
namespace BrariVan.Core.BOM.View
{
	/// <summary>
	/// Read-only row of a work-order list. Every setter is private, so values are filled in from
	/// outside the public surface and callers can only read them. Every nullable date field holds
	/// the stored form of the value, and its getter converts it to local time on each read.
	/// </summary>
	[Serializable]
	[GenerateDAO(false)]
	public class TaskBrowseView : IBOMObject
	{
		#region Fields

		/// <summary>
		/// Work-order identity of the row. It is a non-nullable int, so a row that was never filled
		/// in reads as zero rather than null.
		/// </summary>
		private int _workOrderId;
		private string _name;
		private string _type;
		private string _workOrderSubType;
		private string _workOrderCategory;
		private string _request;
		private DateTime? _requestDate;
		private string _openedBy;
		private DateTime? _openedDate;
		private string _modifiedBy;
		private DateTime? _modifiedDate;
		private string _closedBy;
		private DateTime? _closedDate;
		private string _priority;
		private DateTime? _dueDate;
		private string _responsible;
		private DateTime? _assignedDate;
		private DateTime? _completed;
		/// <summary>
		/// Hours, rate and charge are kept as three separate values. Charge is never computed from
		/// hours and rate in this class, so it is not guaranteed to equal their product.
		/// </summary>
		private double _hours;
		private double _rate;
		private double _charge;
		private int? _workStationNumber;
		private string _phone;
		private string _taskLocation;
		private string _workOrderText1;
		private string _workOrderText2;
		private string _workOrderText3;
		private string _workOrderText4;
		private string _workOrderText5;
		private string _workOrdertext6;
		private string _phoneExtension;
		private string _taskEmailAddress;
		private DateTime? _workOrderDate1;
		private DateTime? _workOrderDate2;
		private DateTime? _workOrderDate3;
		private DateTime? _workOrderDate4;
		private double _workOrderNum1;
		private int? _workOrderInt1;
		private string _lockIdentifier;
		private string _lookup1;
		private string _lookup2;
		private string _lookup3;
		private string _lookup4;
		private string _lookup5;
		private string _lookup6;
		private string _lookup7;
		private string _lookup8;
		private int? _userId;
		private string _taskDepartmentNumber;
		private string _taskDepartment;
		private int? _parentWorkOrderId;
		private string _awsNum;
		private string _assetComputerName;
		private string _assetDepartment;
		private string _assetLocation;
		private string _assetName;
		private string _requestorFullName;
		private string _requestorTitle;
		private string _requestorPhone;
		private string _requestorEmail;
		private string _requestorFax;
		private string _requestorDepartmentNum;
		private string _requestorDepartment;
		private string _requestorLocation;
		private string _requestorUserDef1;
		private string _requestorUserDef2;
		private string _requestorEmployeeId;
		private int _parentIndicator;
		/// <summary>
		/// Backs both ElapsedTime and ElapsedTime1, so a write through either property is seen by
		/// both.
		/// </summary>
		private string _elapsedTime;
		/// <summary>
		/// Backs both ElapsedMinutes and ElapsedMinutes1, so the two properties always return the
		/// same value.
		/// </summary>
		private int? _elapsedMinutes;
		private int? _attachmentCount;
		private int _workOrderTypeId;
		private int? _workOrderStatusId;
		private int? _assignmentNumber;
		private DateTime? _policyPendingDueAlarmDate;
		private DateTime? _policyDueDate;
		private int? _policyComponentId;
		private string _policyComponentName;
		private string _slaName;
		private string _workOrderTypeName;
		private string _workOrderStatusName;
		private int? _assetTypeId;
		private string _assetType;
		private int? _workOrderSystemStatusId;
		/// <summary>
		/// Holds a display string as it is supplied. No mapping to a status enumeration happens
		/// here.
		/// </summary>
		private string _rfcStatus ;
		private int? _assignmentCount;

		#endregion

		#region Public Properties

		///<summary>
		/// Gets the AssetComputerName value.
		///</summary>
		public virtual string AssetComputerName
		{
			get { return _assetComputerName; }
			private set { _assetComputerName = value; }
		}

		///<summary>
		/// Gets the AssetDepartment value.
		///</summary>
		public virtual string AssetDepartment
		{
			get { return _assetDepartment; }
			private set { _assetDepartment = value; }
		}

		///<summary>
		/// Gets the AssetLocation value.
		///</summary>
		public virtual string AssetLocation
		{
			get { return _assetLocation; }
			private set { _assetLocation = value; }
		}

		///<summary>
		/// Gets the AssetName value.
		///</summary>
		public virtual string AssetName
		{
			get { return _assetName; }
			private  set { _assetName = value; }
		}

		///<summary>
		/// Gets the RequestorFullName value.
		///</summary>
		public virtual string RequestorFullName
		{
			get { return _requestorFullName; }
			private set { _requestorFullName = value; }
		}

		///<summary>
		/// Gets the RequestorTitle value.
		///</summary>
		public virtual string RequestorTitle
		{
			get { return _requestorTitle; }
			private  set { _requestorTitle = value; }
		}

		///<summary>
		/// Gets the RequestorPhone value.
		///</summary>
		public virtual string RequestorPhone
		{
			get { return _requestorPhone; }
			private set { _requestorPhone = value; }
		}

		///<summary>
		/// Gets the RequestorEmail value.
		///</summary>
		public virtual string RequestorEmail
		{
			get { return _requestorEmail; }
			private set { _requestorEmail = value; }
		}

		///<summary>
		/// Gets the RequestorFax value.
		///</summary>
		public virtual string RequestorFax
		{
			get { return _requestorFax; }
			private  set { _requestorFax = value; }
		}

		///<summary>
		/// Gets the RequestorDepartmentNum value.
		///</summary>
		public virtual string RequestorDepartmentNum
		{
			get { return _requestorDepartmentNum; }
			private set { _requestorDepartmentNum = value; }
		}

		///<summary>
		/// Gets the RequestorDepartment value.
		///</summary>
		public virtual string RequestorDepartment
		{
			get { return _requestorDepartment; }
			private set { _requestorDepartment = value; }
		}

		///<summary>
		/// Gets the RequestorLocation value.
		///</summary>
		public virtual string RequestorLocation
		{
			get { return _requestorLocation; }
			private set { _requestorLocation = value; }
		}

		///<summary>
		/// Gets the RequestorUserDef1 value.
		///</summary>
		public virtual string RequestorUserDef1
		{
			get { return _requestorUserDef1; }
			private set { _requestorUserDef1 = value; }
		}

		///<summary>
		/// Gets the RequestorUserDef2 value.
		///</summary>
		public virtual string RequestorUserDef2
		{
			get { return _requestorUserDef2; }
			private set { _requestorUserDef2 = value; }
		}
		/// <summary>
		/// Gets the RequestorEmployeeId value.
		/// </summary>
		public virtual string RequestorEmployeeId
		{
			get { return _requestorEmployeeId; }
			private set { _requestorEmployeeId = value; }
		}
		///<summary>
		/// Gets the ParentIndicator value.
		///</summary>
		public virtual int ParentIndicator
		{
			get { return _parentIndicator; }
			private set { _parentIndicator = value; }
		}

		/// <summary>
		/// Gets the ElapsedTime1 value.
		/// </summary>
		public virtual string ElapsedTime1
		{
			// Shares its field with ElapsedTime. Removing one of the pair would not drop any
			// stored data.
			get { return _elapsedTime; }
			private set { _elapsedTime = value; }
		}

		/// <summary>
		/// Gets the ElapsedMinutes1 value.
		/// </summary>
		public virtual int? ElapsedMinutes1
		{
			// Shares its field with ElapsedMinutes.
			get { return _elapsedMinutes; }
			private set { _elapsedMinutes = value; }
		}
        /// <summary>
		/// Gets the Name value.
		/// </summary>
		public virtual string Name
		{
			get { return _name; }
			private set { _name = value; }
		}

		/// <summary>
		/// Gets the Type value.
		/// </summary>
		public virtual string Type
		{
			get { return _type; }
			private set { _type = value; }
		}

		/// <summary>
        /// Gets the Request value.
		/// </summary>
		public virtual string Request
		{
			get { return _request; }
			private set { _request = value; }
		}

		/// <summary>
		/// Gets the RequestDate value.
		/// </summary>
		public virtual DateTime? RequestDate
		{
			get
			{
				// A null stored date stays null. Only a real value is shifted to local time.
				if (_requestDate != null)
				{
					// ToLocalTime treats a value of unspecified kind as UTC and leaves a
					// local-kind value unchanged. For example, 14:00 stored as UTC on a machine at
					// UTC-5 reads as 09:00.
					return _requestDate.Value.ToLocalTime();
				}

				return _requestDate;
			}
			private set
			{
				// Null clears the field directly, with no conversion and no data access.
				if (value != null)
				{
					// The incoming value is compared with the local view of the stored value, the
					// same form the getter returns. Writing back an unchanged value read from the
					// getter therefore skips the conversion and the data access.
					if (_requestDate == null || !ValueUtility.AreValuesEqual(value, _requestDate.Value.ToLocalTime()))
					{
						// The data access instance is created only to convert the value and is
						// disposed as soon as the using block ends, even if the conversion throws.
						using (BrariVan.Core.DataAccess.DataAccess d = DataAccessFactory.GetInstance())
						{
							// Stores the value in the form produced by ToStoredDateTime, so that
							// the getter's ToLocalTime can shift it back for display.
							_requestDate = d.ToStoredDateTime(value.Value);
						}
						// Returning here keeps the converted value. Falling through would
						// overwrite it with the raw input on the last line.
						return;
					}
				}

				// Reached for null, or for a value equal to the current local view, and assigns it
				// exactly as given.
				_requestDate = value;
			}
		}

		/// <summary>
		/// Gets the OpenedBy value.
		/// </summary>
		public virtual string OpenedBy
		{
			get { return _openedBy; }
			private set { _openedBy = value; }
		}

		/// <summary>
		/// Gets the OpenedDate value.
		/// </summary>
		public virtual DateTime? OpenedDate
		{
			get
			{
				// Same local-time read as RequestDate. Null stays null.
				if (_openedDate != null)
				{
					return _openedDate.Value.ToLocalTime();
				}

				return _openedDate;
			}
			private set
			{
				// Same store rule as RequestDate. Null is assigned directly, and a changed value
				// is converted before it is stored.
				if (value != null)
				{
					if (_openedDate == null || !ValueUtility.AreValuesEqual(value, _openedDate.Value.ToLocalTime()))
					{
						using (BrariVan.Core.DataAccess.DataAccess d = DataAccessFactory.GetInstance())
						{
							_openedDate = d.ToStoredDateTime(value.Value);
						}
						return;
					}
				}

				_openedDate = value;
			}
		}

		/// <summary>
		/// Gets the ModifiedBy value.
		/// </summary>
		public virtual string ModifiedBy
		{
			get { return _modifiedBy; }
			private set { _modifiedBy = value; }
		}

		/// <summary>
		/// Gets the ModifiedDate value.
		/// </summary>
		public virtual DateTime? ModifiedDate
		{
			get
			{
				// Same local-time read as RequestDate.
				if (_modifiedDate != null)
				{
					return _modifiedDate.Value.ToLocalTime();
				}

				return _modifiedDate;
			}
			private set
			{
				// Same store rule as RequestDate. A change is detected against the local view, not
				// against the raw field.
				if (value != null)
				{
					if (_modifiedDate == null || !ValueUtility.AreValuesEqual(value, _modifiedDate.Value.ToLocalTime()))
					{
						using (BrariVan.Core.DataAccess.DataAccess d = DataAccessFactory.GetInstance())
						{
							_modifiedDate = d.ToStoredDateTime(value.Value);
						}
						return;
					}
				}

				_modifiedDate = value;
			}
		}

		/// <summary>
		/// Gets the ClosedBy value.
		/// </summary>
		public virtual string ClosedBy
		{
			get { return _closedBy; }
			private set { _closedBy = value; }
		}

		/// <summary>
		/// Gets the ClosedDate value.
		/// </summary>
		public virtual DateTime? ClosedDate
		{
			get
			{
				// Same local-time read as RequestDate.
				if (_closedDate != null)
				{
					return _closedDate.Value.ToLocalTime();
				}

				return _closedDate;
			}
			private set
			{
				// Same store rule as RequestDate. The early return keeps the converted value.
				if (value != null)
				{
					if (_closedDate == null || !ValueUtility.AreValuesEqual(value, _closedDate.Value.ToLocalTime()))
					{
						using (BrariVan.Core.DataAccess.DataAccess d = DataAccessFactory.GetInstance())
						{
							_closedDate = d.ToStoredDateTime(value.Value);
						}
						return;
					}
				}

				_closedDate = value;
			}
		}

		/// <summary>
		/// Gets the ElapsedTime value.
		/// </summary>
		public virtual string ElapsedTime
		{
			// Shares its field with ElapsedTime1.
			get { return _elapsedTime; }
			private set { _elapsedTime = value; }
		}

		/// <summary>
		/// Gets the ElapsedMinutes value.
		/// </summary>
		public virtual int? ElapsedMinutes
		{
			// Shares its field with ElapsedMinutes1.
			get { return _elapsedMinutes; }
			private set { _elapsedMinutes = value; }
		}
        /// <summary>
		/// Gets the Priority value.
		/// </summary>
		public virtual string Priority
		{
			get { return _priority; }
			private set { _priority = value; }
		}

		/// <summary>
		/// Gets the DueDate value.
		/// </summary>
		public virtual DateTime? DueDate
		{
			get
			{
				// Same local-time read as RequestDate.
				if (_dueDate != null)
				{
					return _dueDate.Value.ToLocalTime();
				}

				return _dueDate;
			}
			private set
			{
				// Same store rule as RequestDate.
				if (value != null)
				{
					if (_dueDate == null || !ValueUtility.AreValuesEqual(value, _dueDate.Value.ToLocalTime()))
					{
						using (BrariVan.Core.DataAccess.DataAccess d = DataAccessFactory.GetInstance())
						{
							_dueDate = d.ToStoredDateTime(value.Value);
						}
						return;
					}
				}

				_dueDate = value;
			}
		}

		/// <summary>
        /// Gets the Responsible value.
		/// </summary>
		public virtual string Responsible
		{
			get { return _responsible; }
			private set { _responsible = value; }
		}

		/// <summary>
		/// Gets the AssignedDate value.
		/// </summary>
		public virtual DateTime? AssignedDate
		{
			get
			{
				// Same local-time read as RequestDate.
				if (_assignedDate != null)
				{
					return _assignedDate.Value.ToLocalTime();
				}

				return _assignedDate;
			}
			private set
			{
				// Same store rule as RequestDate.
				if (value != null)
				{
					if (_assignedDate == null || !ValueUtility.AreValuesEqual(value, _assignedDate.Value.ToLocalTime()))
					{
						using (BrariVan.Core.DataAccess.DataAccess d = DataAccessFactory.GetInstance())
						{
							_assignedDate = d.ToStoredDateTime(value.Value);
						}
						return;
					}
				}

				_assignedDate = value;
			}
		}

		/// <summary>
		/// Gets the Completed value.
		/// </summary>
		public virtual DateTime? Completed
		{
			get
			{
				// Same local-time read as RequestDate. The name carries no Date suffix, but the
				// value is still a date.
				if (_completed != null)
				{
					return _completed.Value.ToLocalTime();
				}

				return _completed;
			}
			private set
			{
				// Same store rule as RequestDate.
				if (value != null)
				{
					if (_completed == null || !ValueUtility.AreValuesEqual(value, _completed.Value.ToLocalTime()))
					{
						using (BrariVan.Core.DataAccess.DataAccess d = DataAccessFactory.GetInstance())
						{
							_completed = d.ToStoredDateTime(value.Value);
						}
						return;
					}
				}

				_completed = value;
			}
		}

		/// <summary>
		/// Gets the Hours value.
		/// </summary>
		public virtual double Hours
		{
			get { return _hours; }
			private set { _hours = value; }
		}

		/// <summary>
        /// Gets the Rate value.
		/// </summary>
		public virtual double Rate
		{
			get { return _rate; }
			private set { _rate = value; }
		}

		/// <summary>
		/// Gets the Charge value.
		/// </summary>
		public virtual double Charge
		{
			get { return _charge; }
			private set { _charge = value; }
		}

		/// <summary>
        /// Gets the WorkStationNumber value.
		/// </summary>
		public virtual int? WorkStationNumber
		{
			get { return _workStationNumber; }
			private set { _workStationNumber = value; }
		}
        /// <summary>
        /// Gets the TaskDepartmentNumber value.
        /// </summary>
        public virtual string TaskDepartmentNumber
        {
        	get { return _taskDepartmentNumber; }
        	private set { _taskDepartmentNumber = value; }
        }
        /// <summary>
        /// Gets the TaskDepartment value.
        /// </summary>
        public virtual string TaskDepartment
        {
        	get { return _taskDepartment; }
        	private set { _taskDepartment = value; }
        }

		/// <summary>
        /// Gets the Phone value.
		/// </summary>
		public virtual string Phone
		{
			get { return _phone; }
			private set { _phone = value; }
		}
        /// <summary>
        /// Gets the PhoneExtension value.
        /// </summary>
        public virtual string PhoneExtension
        {
        	get { return _phoneExtension; }
        	private set { _phoneExtension = value; }
        }
		/// <summary>
        /// Gets the TaskLocation value.
		/// </summary>
		public virtual string TaskLocation
		{
			get { return _taskLocation; }
			private set { _taskLocation = value; }
		}
        /// <summary>
        /// Gets the WorkOrderText1 value.
        /// </summary>
        public virtual string WorkOrderText1
        {
        	get { return _workOrderText1; }
        	private set { _workOrderText1 = value; }
        }
        
        /// <summary>
        /// Gets the WorkOrderText2 value.
        /// </summary>
        public virtual string WorkOrderText2
        {
        	get { return _workOrderText2; }
        	private set { _workOrderText2 = value; }
        }

        /// <summary>
        /// Gets the WorkOrderText3 value.
        /// </summary>
        public virtual string WorkOrderText3
        {
        	get { return _workOrderText3; }
        	private set { _workOrderText3 = value; }
        }
        
        /// <summary>
        /// Gets the WorkOrderText4 value.
        /// </summary>
        public virtual string WorkOrderText4
        {
        	get { return _workOrderText4; }
        	private set { _workOrderText4 = value; }
        }

        /// <summary>
        /// Gets the WorkOrderText5 value.
        /// </summary>
        public virtual string WorkOrderText5
        {
        	get { return _workOrderText5; }
        	private set { _workOrderText5 = value; }
        }

        /// <summary>
        /// Gets the WorkOrdertext6 value.
        /// </summary>
        public virtual string WorkOrdertext6
        {
        	get { return _workOrdertext6; }
        	private set { _workOrdertext6 = value; }
        }
        
		/// <summary>
        /// Gets the WorkOrderDate1 value.
		/// </summary>
		public virtual DateTime? WorkOrderDate1
		{
			get
			{
				// Custom date field with the same local-time read as RequestDate.
				if (_workOrderDate1 != null)
				{
					return _workOrderDate1.Value.ToLocalTime() ;
				}

				return _workOrderDate1;
			}
			private set
			{
				// Same store rule as RequestDate.
				if (value != null)
				{
					if (_workOrderDate1 == null || !ValueUtility.AreValuesEqual(value, _workOrderDate1.Value.ToLocalTime()))
					{
						using(BrariVan.Core.DataAccess.DataAccess d = DataAccessFactory.GetInstance())
						{
							_workOrderDate1 = d.ToStoredDateTime(value.Value ) ;
						}
						return ;
					}
				}

				_workOrderDate1 = value ;
			}
		}
		/// <summary>
        /// Gets the WorkOrderDate2 value.
		/// </summary>
		public virtual DateTime? WorkOrderDate2
		{
			get
			{
				// Same local-time read as RequestDate.
				if (_workOrderDate2 != null)
				{
					return _workOrderDate2.Value.ToLocalTime();
				}

				return _workOrderDate2;
			}
			private set
			{
				// Same store rule as RequestDate.
				if (value != null)
				{
					if (_workOrderDate2 == null || !ValueUtility.AreValuesEqual(value, _workOrderDate2.Value.ToLocalTime()))
					{
						using(BrariVan.Core.DataAccess.DataAccess d = DataAccessFactory.GetInstance())
						{
							_workOrderDate2 = d.ToStoredDateTime(value.Value ) ;
						}
						return ;
					}
				}

				_workOrderDate2 = value ;
			}
		}

        /// <summary>
        /// Gets the WorkOrderDate3 value.
        /// </summary>
        public virtual DateTime? WorkOrderDate3
        {
        	get 
			{
                // Same local-time read as RequestDate.
                if (_workOrderDate3 != null)
                {
                    return _workOrderDate3.Value.ToLocalTime();
                }

                return _workOrderDate3;
            }
        	private set 
			{
                // Same store rule as RequestDate.
                if (value != null)
                {
                    if (_workOrderDate3 == null || !ValueUtility.AreValuesEqual(value, _workOrderDate3.Value.ToLocalTime()))
                    {
                        using (BrariVan.Core.DataAccess.DataAccess d = DataAccessFactory.GetInstance())
                        {
                            _workOrderDate3 = d.ToStoredDateTime(value.Value);
                        }
                        return;
                    }
                }

                _workOrderDate3 = value;
			}
        }

        /// <summary>
        /// Gets the WorkOrderDate4 value.
        /// </summary>
        public virtual DateTime? WorkOrderDate4
        {
        	get 
			{
                // Same local-time read as RequestDate.
                if (_workOrderDate4 != null)
                {
                    return _workOrderDate4.Value.ToLocalTime();
                }

                return _workOrderDate4;
            }
        	private set 
			{
                // Same store rule as RequestDate.
                if (value != null)
                {
                    if (_workOrderDate4 == null || !ValueUtility.AreValuesEqual(value, _workOrderDate4.Value.ToLocalTime()))
                    {
                        using (BrariVan.Core.DataAccess.DataAccess d = DataAccessFactory.GetInstance())
                        {
                            _workOrderDate4 = d.ToStoredDateTime(value.Value);
                        }
                        return;
                    }
                }

                _workOrderDate4 = value;
			}
        }
        
        /// <summary>
		/// Gets the WorkOrderNum1 value.
		/// </summary>
		public virtual double WorkOrderNum1
		{
			// Non-nullable, so a missing custom number reads as 0.0 and cannot be told apart from
			// an actual zero.
			get { return _workOrderNum1; }
			private set { _workOrderNum1 = value; }
		}
		
		/// <summary>
		/// Gets the WorkOrderInt1 value.
		/// </summary>
		public virtual int? WorkOrderInt1
		{
			get { return _workOrderInt1; }
			private set { _workOrderInt1 = value; }
		}

        /// <summary>
        /// Gets the LockIdentifier value.
        /// </summary>
        public virtual string LockIdentifier
        {
        	get { return _lockIdentifier; }
        	private set { _lockIdentifier = value; }
        }

        /// <summary>
		/// Gets the AwsNum value.
        /// </summary>
        public virtual string AwsNum
        {
        	get { return _awsNum; }
        	private set { _awsNum = value; }
        }

        /// <summary>
        /// Gets the Lookup1 value.
        /// </summary>
        public virtual string Lookup1
        {
        	get { return _lookup1; }
        	private set { _lookup1 = value; }
        }

        /// <summary>
        /// Gets the Lookup2 value.
        /// </summary>
        public virtual string Lookup2
        {
        	get { return _lookup2; }
        	private set { _lookup2 = value; }
        }

        /// <summary>
        /// Gets the Lookup3 value.
        /// </summary>
        public virtual string Lookup3
        {
        	get { return _lookup3; }
        	private set { _lookup3 = value; }
        }

        /// <summary>
        /// Gets the Lookup4 value.
        /// </summary>
        public virtual string Lookup4
        {
        	get { return _lookup4; }
        	private set { _lookup4 = value; }
        }

        /// <summary>
        /// Gets the Lookup5 value.
        /// </summary>
        public virtual string Lookup5
        {
        	get { return _lookup5; }
        	private set { _lookup5 = value; }
        }

        /// <summary>
        /// Gets the Lookup6 value.
        /// </summary>
        public virtual string Lookup6
        {
        	get { return _lookup6; }
        	private set { _lookup6 = value; }
        }

        /// <summary>
        /// Gets the Lookup7 value.
        /// </summary>
        public virtual string Lookup7
        {
        	get { return _lookup7; }
        	private set { _lookup7 = value; }
        }

        /// <summary>
        /// Gets the Lookup8 value.
        /// </summary>
        public virtual string Lookup8
        {
        	get { return _lookup8; }
        	private set { _lookup8 = value; }
        }
		/// <summary>
		/// Gets the TaskEmailAddress value.
		/// </summary>
		public virtual string TaskEmailAddress
		{
			get { return _taskEmailAddress; }
			private set { _taskEmailAddress = value; }
		}
        /// <summary>
        /// Gets the UserId value.
        /// </summary>
        public virtual int? UserId
        {
            get { return _userId; }
            private set { _userId = value; }
        }
		/// <summary>
		/// Gets the ParentWorkOrderId value.
		/// </summary>
		public virtual int? ParentWorkOrderId
		{
			get { return _parentWorkOrderId; }
			private set { _parentWorkOrderId = value; }
		}
		/// <summary>
		/// Gets the WorkOrderId value.
		/// </summary>
		public virtual int WorkOrderId
		{
			// Non-nullable work-order key. ParentWorkOrderId is nullable, so a row without a
			// parent reads as null there rather than zero.
			get { return _workOrderId; }
			private set { _workOrderId = value; }
		}
		/// <summary>
		/// Gets the WorkOrderSubType value.
		/// </summary>
		public virtual string WorkOrderSubType
		{
			get { return _workOrderSubType; }
			private set { _workOrderSubType = value; }
		}

		/// <summary>
        /// Gets the WorkOrderCategory value.
		/// </summary>
		public virtual string WorkOrderCategory
		{
			get { return _workOrderCategory; }
			private set { _workOrderCategory = value; }
		}

		/// <summary>
        /// Gets the WorkOrderTypeId value.
		/// </summary>
		public virtual int WorkOrderTypeId
		{
			// Non-nullable type key. WorkOrderTypeName is held separately and is not looked up
			// from this id here.
			get { return _workOrderTypeId; }
			private set { _workOrderTypeId = value; }
		}
        /// <summary>
        /// Gets the WorkOrderStatusId value.
        /// </summary>
        public virtual int? WorkOrderStatusId
        {
        	get { return _workOrderStatusId; }
        	private set { _workOrderStatusId = value; }
        }

		/// <summary>
		/// Gets the AssignmentNumber value.
		/// </summary>
		public int? AssignmentNumber
		{
			get { return _assignmentNumber; }
			private set { _assignmentNumber = value; }
		}

		/// <summary>
		/// Gets the PolicyPendingDueAlarmDate value.
		/// </summary>
		public DateTime? PolicyPendingDueAlarmDate
		{
			get
			{
				// Uses HasValue rather than a null comparison, which is equivalent for a nullable
				// DateTime. The read is the same as RequestDate.
				if (_policyPendingDueAlarmDate.HasValue)
				{
					return _policyPendingDueAlarmDate.Value.ToLocalTime();
				}

				return _policyPendingDueAlarmDate;
			}
			private set
			{
				// Same store rule as RequestDate, written with HasValue.
				if (value.HasValue)
				{
					if (!_policyPendingDueAlarmDate.HasValue || !ValueUtility.AreValuesEqual(value, _policyPendingDueAlarmDate.Value.ToLocalTime()))
					{
						using (BrariVan.Core.DataAccess.DataAccess d = DataAccessFactory.GetInstance())
						{
							_policyPendingDueAlarmDate = d.ToStoredDateTime(value.Value);
						}
						return;
					}
				}

				_policyPendingDueAlarmDate = value;
			}
		}

		/// <summary>
		/// Gets the PolicyDueDate value.
		/// </summary>
		public DateTime? PolicyDueDate
		{
			get
			{
				// Same local-time read as RequestDate.
				if (_policyDueDate.HasValue)
				{
					return _policyDueDate.Value.ToLocalTime();
				}

				return _policyDueDate;
			}
			private set
			{
				// Same store rule as RequestDate.
				if (value.HasValue)
				{
					if (!_policyDueDate.HasValue || !ValueUtility.AreValuesEqual(value, _policyDueDate.Value.ToLocalTime()))
					{
						using (BrariVan.Core.DataAccess.DataAccess d = DataAccessFactory.GetInstance())
						{
							_policyDueDate = d.ToStoredDateTime(value.Value);
						}
						return;
					}
				}

				_policyDueDate = value;
			}
		}

		/// <summary>
		/// Gets the PolicyComponentId value.
		/// </summary>
		public int? PolicyComponentId
		{
			get { return _policyComponentId; }
			private set { _policyComponentId = value; }
		}

		/// <summary>
		/// Gets the PolicyComponentName value.
		/// </summary>
		public string PolicyComponentName
		{
			get { return _policyComponentName; }
			private set { _policyComponentName = value; }
		}

		/// <summary>
		/// Gets the SlaName value.
		/// </summary>
		public string SlaName
		{
			get { return _slaName; }
			private set { _slaName = value; }
		}

		/// <summary>
		/// Gets the WorkOrderTypeName value.
		/// </summary>
		public string WorkOrderTypeName
		{
			get { return _workOrderTypeName; }
			private set { _workOrderTypeName = value; }
		}

		/// <summary>
		/// Gets the WorkOrderStatusName value.
		/// </summary>
		public string WorkOrderStatusName
		{
			get { return _workOrderStatusName; }
			private set { _workOrderStatusName = value; }
		}

		/// <summary>
		/// Gets the AssetTypeId value.
		/// </summary>
		public int? AssetTypeId
		{
			get { return _assetTypeId; }
			private set { _assetTypeId = value; }
		}

		/// <summary>
		/// Gets the AssetType value.
		/// </summary>
		public string AssetType
		{
			get { return _assetType; }
			private set { _assetType = value; }
		}

		/// <summary>
		/// Gets the WorkOrderSystemStatusId value.
		/// </summary>
		public int? WorkOrderSystemStatusId
		{
			get { return _workOrderSystemStatusId; }
			private set { _workOrderSystemStatusId = value; }
		}

		/// <summary>
		/// Gets the RfcStatus value.
		/// </summary>
		public string RfcStatus
		{
			get { return _rfcStatus; }
			private set { _rfcStatus = value; }
		}

		/// <summary>
		/// Gets the AssignmentCount value.
		/// </summary>
		public int? AssignmentCount
		{
			// AssignmentCount and AttachmentCount are nullable, so null means no count was
			// supplied, which is distinct from zero.
			get { return _assignmentCount; }
			private set { _assignmentCount = value; }
		}

		/// <summary>
		/// Gets the AttachmentCount value.
		/// </summary>
		public virtual int? AttachmentCount
		{
			get { return _attachmentCount; }
			private set { _attachmentCount = value; }
		}

        #endregion
	}
}
