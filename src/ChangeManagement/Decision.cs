using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;


using BrariVan.Core.BOM.Administration;
using BrariVan.Core.DataAccess;
using BrariVan.Framework.ErrorHandling;
using BrariVan.Utility.Common;

namespace BrariVan.Core.BOM.ChangeManagement
{
	/// <summary>
	/// Represents decision in the system.
	/// </summary>
	[GenerateDAO(false)]
	public class Decision : IClonableBOMObject, IEditableObject
	{
		#region Properties
		#region Public Properties
		/// <summary>
		/// Gets the decision id.
		/// </summary>
		public virtual int Id
		{
			get { return _id; }
		}

		/// <summary>
		/// Gets the decision date.
		/// </summary>
		public virtual DateTime? DecisionDate
		{
			get
			{
				// Dates are stored as UTC and converted to local time on read. A null date is
				// returned unchanged as null.
				if (_decisionDate.HasValue && _decisionDate.HasValue)
				return _decisionDate.Value.ToLocalTime();
			return _decisionDate;
			}
		}

		/// <summary>
		/// Gets the date on which a decision reviewer was assigned.
		/// </summary>
		public virtual DateTime DecisionReviewerAssignedDate
		{
			// This date is not nullable, so it is always converted. A date that was never set is
			// DateTime.MinValue converted to local time.
			get { return _decisionReviewerAssignedDate.ToLocalTime(); }
		}

		/// <summary>
		/// Gets the information response date.
		/// </summary>
		public virtual DateTime? InformationResponseDate
		{
			get
			{
				// A null response date is returned as null; otherwise the stored UTC value is
				// returned in local time.
				if (_informationResponseDate.HasValue && _informationResponseDate.HasValue)
				return _informationResponseDate.Value.ToLocalTime();
			return _informationResponseDate;
			}
		}

		/// <summary>
		/// Gets the information request date.
		/// </summary>
		public virtual DateTime? InformationRequestDate
		{
			get
			{
				// A null request date is returned as null; otherwise the stored UTC value is
				// returned in local time.
				if (_informationRequestDate.HasValue && _informationRequestDate.HasValue)
				return _informationRequestDate.Value.ToLocalTime();
			return _informationRequestDate;
			}
		}

		/// <summary>
		/// Gets the active date.
		/// </summary>
		public virtual DateTime? ActiveDate
		{
			get
			{
				// A null active date is returned as null; otherwise the stored UTC value is
				// returned in local time.
				if (_activeDate.HasValue && _activeDate.HasValue)
				return _activeDate.Value.ToLocalTime();
			return _activeDate;
			}
		}

		/// <summary>
		/// Gets the decision reviewer full name.
		/// </summary>
		public String DecisionReviewerFullName
		{
			get
			{
				return _decisionReviewerFullName;
			}
			internal set 
			{
				if(!ValueUtility.AreValuesEqual(value,_decisionReviewerFullName))
				{
					_decisionReviewerFullName=value;
					NotifyPropertyChanged("DecisionReviewerFullName");
				}
			}
		}

		/// <summary>
		/// Gets the decision order in the change request.
		/// </summary>
		public int Order
		{
			get
			{
				return _order;
			}
			internal set 
			{
				// The field is assigned and PropertyChanged is raised only when the value changes.
				// The setter is internal so that only this assembly can reorder decisions.
				if(!ValueUtility.AreValuesEqual(value,_order))
				{
					_order=value;
					NotifyPropertyChanged("Order");
				}
			}
		}

		/// <summary>
		/// Gets the decision status.
		/// </summary>
		public DecisionStatusType Status
		{
			get
			{
				return _status;
			}
			internal set
			{
				if(!ValueUtility.AreValuesEqual(value,_status))
				{
					_status=value;
					NotifyPropertyChanged("Status");
				}
			}
		}

		/// <summary>
		/// Gets the localized status of current decision.
		/// </summary>
		public string LocalizedStatus
		{
			get
			{
				// When no status info has been loaded, null is returned rather than an error.
				if(_statusInfo==null)
					return null;
				// The loaded info must describe the same enum value as _status. If the status has
				// changed since the info was loaded, this throws StaleEnumPropertyError.
				if(_statusInfo.Id!=(int)_status)
					throw new BOMException(BOMErrorCode.StaleEnumPropertyError,new object[]{"Decision","Status"});
				return _statusInfo.LocalizedName;
			}
		}

		/// <summary>
		/// Gets the lastest created note.
		/// </summary>
		public DecisionNote LastNote
		{
			get
			{
				// Null is returned both when the notes collection was never created and when it is
				// empty.
				if(_notesCollection==null || _notesCollection.Count<1)
					return null;
				// The first item is taken as the latest note, which assumes the collection is
				// ordered newest first.
				return _notesCollection[0];
			}
		}

		/// <summary>
		/// Gets the status info.
		/// </summary>
		protected virtual DecisionStatusInfo StatusInfo
		{
			get
			{
				return _statusInfo;
			}
		}
		
		/// <summary>
		/// Gets all the notes related to current decision.
		/// </summary>
		public virtual DecisionNoteCollection Notes
		{
			get 
			{
				// The typed collection is created lazily around the raw _notes list, with this
				// decision as the owner through "_decision".
				if(_notesCollection==null)
				{
					_notesCollection=new DecisionNoteCollection(_notes,this,"_decision");
				}
				return _notesCollection;
			}
		}

		/// <summary>
		/// Gets the request for change related to the current decision.
		/// </summary>
		public virtual RequestForChange RequestForChange
		{
			get { return _requestForChange; }
		}

		/// <summary>
		/// Gets the decision reviewer related to the current decision.
		/// </summary>
		public virtual User DecisionReviewer 
		{
			get { return _decisionReviewer; }
			internal set 
			{
				if(!ValueUtility.AreValuesEqual(value,_decisionReviewer))
				{
					// The cached full name is refreshed only for a non-null reviewer. Setting the
					// reviewer to null keeps the previous name, and no separate event is raised
					// for the name.
					if(value!=null)
						_decisionReviewerFullName=value.FullName;
					_decisionReviewer=value;
					NotifyPropertyChanged("DecisionReviewer");
				}
			}
		}

		/// <summary>
		/// Returns whether current decision is active or not. This is based on the status of the decision.
		/// A decision is active if it's status is PendingApproval or PendingInformation.
		/// </summary>
		public bool IsActive
		{
			// Only the two pending statuses count as active; Approved and Rejected do not.
			get { return Status==DecisionStatusType.PendingApproval || Status==DecisionStatusType.PendingInformation; }
		}

		/// <summary>
		/// Returns whether current decision is active and activity was performed after change request last monitor date.
		/// </summary>
		public bool IsActiveSinceLastMonitor
		{
			get
			{
				// _requestForChange must not be null. The raw UTC field is passed together with
				// UtcTime, not the local-time property.
				return IsActive &&
					_requestForChange.IsSinceLastMonitor(_activeDate, DateTimeType.UtcTime);
			}
		}

		/// <summary>
		/// Returns whether decision review was assigned after change request last monitor date.
		/// </summary>
		public bool IsReviewerAssignedSinceLastMonitor
		{
			get
			{
				// Raw UTC values are passed with UtcTime so that the comparison happens in one
				// time base; the local-time getters must not be used here.
				return _requestForChange.IsSinceLastMonitor(_decisionReviewerAssignedDate, DateTimeType.UtcTime);
			}
		}

		/// <summary>
		/// Returns whether current decision is decided(Approved or Rejected). This is based on the status of the decision.
		/// A decision is decided if it's status is Approved or Rejected.
		/// </summary>
		public bool IsDecided
		{
			get { return Status==DecisionStatusType.Approved || Status==DecisionStatusType.Rejected; }
		}

		/// <summary>
		/// Returns whether information response was given after change request last monitor date.
		/// </summary>
		public bool IsInformationResponseSinceLastMonitor
		{
			get
			{
				return _requestForChange.IsSinceLastMonitor(_informationResponseDate, DateTimeType.UtcTime);
			}
		}

		/// <summary>
		/// Returns whether information was requested after change request last monitor date.
		/// </summary>
		public bool IsInformationRequestSinceLastMonitor
		{
			get
			{
				return _requestForChange.IsSinceLastMonitor(_informationRequestDate, DateTimeType.UtcTime);
			}
		}
		#endregion

		#region Local Fields
		#region Private Fields
		/// <summary>
		/// Handlers are marked NonSerialized so that subscribers are not serialized along with the
		/// decision.
		/// </summary>
		[NonSerialized]
		private PropertyChangedEventHandler _propertyChangedEvent;

		private EditableObjectHelper	_editableObjectHelper;

		/* Properties */
		private int _id;
		/// <summary>
		/// The date on which a decisison(Approval or Rejection)has been made.
		/// </summary>
		private DateTime? _decisionDate;
		/// <summary>
		/// The date on which a decisison reviewer was assigned.
		/// </summary>
		private DateTime _decisionReviewerAssignedDate; 
		/// <summary>
		/// The date on which a response was given to the reviewer information request.
		/// </summary>
		private DateTime? _informationResponseDate;
		/// <summary>
		/// The date on which an information was requested by the reviewer.
		/// </summary>
		private DateTime? _informationRequestDate;
		/// <summary>
		/// the date on which a decision became active(Pending information or Pending approval)
		/// </summary>
		private DateTime? _activeDate;
		/// <summary>
		/// Full name of decision reviewer.
		/// </summary>
		private String _decisionReviewerFullName;
		/// <summary>
		/// The order of the decision in the change request.
		/// </summary>
		private int _order;
		/// <summary>
		/// The status of the decision.
		/// </summary>
		private DecisionStatusType _status;
		/// <summary>
		/// The status info of the decision.
		/// </summary>
		private DecisionStatusInfo _statusInfo;
		/// <summary>
		/// Change request containing the decision.
		/// </summary>
		private RequestForChange _requestForChange;
		/// <summary>
		/// Reviewer that have the responsibility to work on the decision.
		/// </summary>
		private User _decisionReviewer;
		/// <summary>
		/// Notes related to the decision.
		/// </summary>
		IList _notes=new ArrayList();
		/// <summary>
		/// Collection containing the notes related to the decision.
		/// </summary>
		private DecisionNoteCollection _notesCollection;
		#endregion
		#endregion
		
		#endregion

		#region Members
		#region Public Members

		#region Constructors
		/// <summary>
		/// Initializes a new instance of the <see cref="Decision"/> class.
		/// </summary>
		public Decision()
        {
            _editableObjectHelper=new EditableObjectHelper(this);
        }
		#endregion
		
		#region Methods
		#region Public Methods
		/// <summary>
		/// Approves the decision and the reconciles the request for change.
		/// </summary>
		/// <param name="userId">The id of user that performed the decision.</param>
		/// <param name="approvalDate">The date on which the request was approved.</param>
		/// <param name="approvalDateType">The type of date on which that the request was approved.</param>
		/// <param name="noteCreatedBy">The user creating the note(Copied as text into the note).</param>
		/// <param name="noteText">The text of the note.</param>
		public void Approve(int userId,DateTime approvalDate, DateTimeType approvalDateType,string noteCreatedBy,string noteText)
		{
			// Only the note author is required here; the note text may be empty for an approval.
			ValueUtility.AssertNotEmptyOrNullString("noteCreatedBy",noteCreatedBy);
			// All state changes go through the change request's workflow manager, so
			// RequestForChange must be set before this is called.
			RequestForChange.WorkflowManager.Approve(this,userId,approvalDate,approvalDateType,noteCreatedBy,noteText);
		}

		/// <summary>
		/// Rejects the decision and the reconciles the request for change.
		/// </summary>
		/// <param name="userId">The id of user that performed the decision.</param>
		/// <param name="rejectionDate">The date on which the request was rejected.</param>
		/// <param name="rejectionDateType">The type of date on which that the request was rejected.</param>
		/// <param name="noteCreatedBy">The user creating the note(Copied as text into the note).</param>
		/// <param name="noteText">The text of the note.</param>
		public void Reject(int userId,DateTime rejectionDate, DateTimeType rejectionDateType,string noteCreatedBy,string noteText)
		{
			// A rejection requires both an author and note text.
			ValueUtility.AssertNotEmptyOrNullString("noteCreatedBy",noteCreatedBy);
			ValueUtility.AssertNotEmptyOrNullString("noteText",noteText);
			RequestForChange.WorkflowManager.Reject(this,userId,rejectionDate,rejectionDateType,noteCreatedBy,noteText);
		} 

		/// <summary>
		/// Responds to an informational request on the decision and the reconciles the request for change.
		/// </summary>
		/// <param name="informationResponseDate">The date on which the information request was answered.</param>
		/// <param name="informationResponseDateType">The type of date on which the information request was answered.</param>
		/// <param name="noteCreatedBy">The user creating the note(Copied as text into the note).</param>
		/// <param name="noteText">The text of the note.</param>
		public void RespondToInformationRequest(DateTime informationResponseDate, DateTimeType informationResponseDateType,string noteCreatedBy,string noteText)
		{
			ValueUtility.AssertNotEmptyOrNullString("noteCreatedBy",noteCreatedBy);
			// A response requires note text, and it takes no user id.
			ValueUtility.AssertNotEmptyOrNullString("noteText",noteText);
			RequestForChange.WorkflowManager.RespondToInformationRequest(this,informationResponseDate,informationResponseDateType,noteCreatedBy,noteText);
		}

		/// <summary>
		/// Requests information on the decision and the reconciles the request for change.
		/// </summary>
		/// <param name="userId">The id of user submitting the information request.</param>
		/// <param name="informationRequestDate">The date on which the information was requested.</param>
		/// <param name="informationRequestDateType">The type of date on which information was requested.</param>
		/// <param name="noteCreatedBy">The user creating the note(Copied as text into the note).</param>
		/// <param name="noteText">The text of the note.</param>
		public void RequestInformation(int userId, DateTime informationRequestDate, DateTimeType informationRequestDateType,string noteCreatedBy,string noteText)
		{
			ValueUtility.AssertNotEmptyOrNullString("noteCreatedBy",noteCreatedBy);
			ValueUtility.AssertNotEmptyOrNullString("noteText",noteText);
			RequestForChange.WorkflowManager.RequestInformation(this, userId,informationRequestDate,informationRequestDateType,noteCreatedBy,noteText);
		}

		/// <summary>
		/// Reassigns the decision reviewer and the reconciles the request for change.
		/// </summary>
		/// <param name="user">The reassigned reviewer.</param>
		/// <param name="decisionReviewerAssignedDate">The date on which a decisison reviewer was assigned.</param>
		/// <param name="decisionReviewerAssignedDateType">The type of the date on which a decision reviewer was assigned.</param>
		/// <param name="noteCreatedBy">The user creating the note(Copied as text into the note).</param>
		/// <param name="noteText">The text of the note.</param>
		public void ReassignDecisionReviewer(User user,DateTime decisionReviewerAssignedDate, DateTimeType decisionReviewerAssignedDateType,string noteCreatedBy,string noteText)
		{
			// A reassignment requires a reviewer, while the note text may be empty.
			ValueUtility.AssertNotNullObject("user",user);
			ValueUtility.AssertNotEmptyOrNullString("noteCreatedBy",noteCreatedBy);
			RequestForChange.WorkflowManager.ReassignDecisionReviewer(this,user,decisionReviewerAssignedDate,decisionReviewerAssignedDateType,noteCreatedBy,noteText);
		}
		#endregion
		#region Internal Methods
		/// <summary>
		/// Sets  the active date.
		/// </summary>
		/// <param name="value">DateTime value to set.</param>
		/// <param name="dateTimeType">DateTime value to set.</param>
		internal void SetActiveDate(DateTime? value, DateTimeType dateTimeType)
		{
			// The value is stored according to dateTimeType, and a change is reported as
			// "ActiveDate" through NotifyPropertyChanged.
			DateTimeHelper.NullableSet(ref _activeDate, value, dateTimeType, true, new DateTimeHelper.NotifyValueChanged(NotifyPropertyChanged), "ActiveDate");
		}
		/// <summary>
		/// Sets  the decision date.
		/// </summary>
		/// <param name="value">DateTime value to set.</param>
		/// <param name="dateTimeType">DateTime value to set.</param>
		internal void SetDecisionDate(DateTime? value, DateTimeType dateTimeType)
		{
			DateTimeHelper.NullableSet(ref _decisionDate, value, dateTimeType, true, new DateTimeHelper.NotifyValueChanged(NotifyPropertyChanged), "DecisionDate");
		}
		/// <summary>
		/// Sets  the date on which a decison reviewer was last assigned to the decision.
		/// </summary>
		/// <param name="value">DateTime value to set.</param>
		/// <param name="dateTimeType">DateTime value to set.</param>
		internal void SetDecisionReviewerAssignedDate(DateTime value, DateTimeType dateTimeType)
		{
			// The reviewer assigned date is not nullable, so the non-nullable Set overload is
			// used.
			DateTimeHelper.Set(ref _decisionReviewerAssignedDate, value, dateTimeType, true, new DateTimeHelper.NotifyValueChanged(NotifyPropertyChanged), "DecisionReviewerAssignedDate");
		}
		/// <summary>
		/// Sets  the information request date.
		/// </summary>
		/// <param name="value">DateTime value to set.</param>
		/// <param name="dateTimeType">DateTime value to set.</param>
		internal void SetInformationRequestDate(DateTime? value, DateTimeType dateTimeType)
		{
			DateTimeHelper.NullableSet(ref _informationRequestDate, value, dateTimeType, true, new DateTimeHelper.NotifyValueChanged(NotifyPropertyChanged), "InformationRequestDate");
		}
		/// <summary>
		/// Sets the information response date.
		/// </summary>
		/// <param name="value">DateTime value to set.</param>
		/// <param name="dateTimeType">DateTime value to set.</param>
		internal void SetInformationResponseDate(DateTime? value, DateTimeType dateTimeType)
		{
			DateTimeHelper.NullableSet(ref _informationResponseDate, value, dateTimeType, true, new DateTimeHelper.NotifyValueChanged(NotifyPropertyChanged), "InformationResponseDate");
		}
		#endregion

		#region Overridden Methods
		/// <summary>
		/// Returns the decision id presented as a string.
		/// </summary>
		/// <returns>Decision information presented as a string.</returns>
		public override string ToString()
		{
			return "Decision:" + Id;
		}
		#endregion
		#endregion
	#endregion
		#endregion

		#region INotifyPropertyChanged Events
		/// <summary>
		/// Occurs when an attribute value has changed.
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged
		{
			add
			{
				PropertyChangedEventHandler propertyChanged = _propertyChangedEvent;
				PropertyChangedEventHandler newPropertyChanged, lostPropertyChanged;

				do
				{
					lostPropertyChanged = propertyChanged;
					newPropertyChanged = (PropertyChangedEventHandler)Delegate.Combine(lostPropertyChanged, value);
					propertyChanged = System.Threading.Interlocked.CompareExchange(
						ref _propertyChangedEvent, newPropertyChanged, lostPropertyChanged
						);
				}
				while (propertyChanged != lostPropertyChanged);
			}
			remove
			{
				PropertyChangedEventHandler propertyChanged = _propertyChangedEvent;
				PropertyChangedEventHandler newPropertyChanged, lostPropertyChanged;

				do
				{
					lostPropertyChanged = propertyChanged;
					newPropertyChanged = (PropertyChangedEventHandler)Delegate.Remove(lostPropertyChanged, value);
					propertyChanged = System.Threading.Interlocked.CompareExchange(
						ref _propertyChangedEvent, newPropertyChanged, lostPropertyChanged
						);
				}
				while (propertyChanged != lostPropertyChanged);
			}
		}
		#endregion

		#region IClonableBOMObject Members

		/// <summary>
		/// Clones the object deeply with a new Id.
		/// </summary>
		/// <returns>A copy of the object.</returns>
		public object Clone()
		{
			return Clone(true);
		}

		/// <summary>
		/// Clones the object with a new Id.
		/// </summary>
		/// <param name="deepClone">Whether to perform deep clone or sallow clone.</param>
		/// <returns>A copy of the object.</returns>
		public object Clone(bool deepClone)
		{
			return Clone(deepClone,false);
		}

		/// <summary>
		/// Clones the object.
		/// </summary>
		/// <param name="deepClone">Whether to perform deep clone or sallow clone.</param>
		/// <param name="clearId">Whether to clear the Id.</param>
		/// <returns>A copy of the object.</returns>
		public object Clone(bool deepClone, bool clearId)
		{
			// Clone copies the scalar fields. The reviewer and the request for change are shared
			// references, not copies.
			Decision clonedObject = new Decision();
            
			if(!clearId){
				clonedObject._id = _id;
			}
			clonedObject._decisionDate = _decisionDate;
			clonedObject._decisionReviewerAssignedDate = _decisionReviewerAssignedDate;
			clonedObject._informationResponseDate = _informationResponseDate;
			clonedObject._informationRequestDate = _informationRequestDate;
			clonedObject._activeDate = _activeDate;
			clonedObject._status = _status;
			clonedObject._decisionReviewerFullName = _decisionReviewerFullName;
			clonedObject._decisionReviewer = _decisionReviewer;
			clonedObject._order = _order;
			// The status info is not copied, so LocalizedStatus on the clone returns null.
			clonedObject._requestForChange = _requestForChange;


			// A shallow clone shares the same note list and collection, so adding a note to one
			// also shows on the other.
			if(!deepClone){
				clonedObject._notes = _notes;
				clonedObject._notesCollection = _notesCollection;
			}else{
				// Notes is never null because the getter creates it on first access. Each note is
				// cloned with the same flags, so clearId also clears the note ids.
				if(Notes!=null){
					foreach(DecisionNote decisionNote in Notes){
						clonedObject.Notes.Add(decisionNote.Clone(deepClone, clearId) as DecisionNote);
					}
				}
			}


			return clonedObject;
		}
		#endregion
		#region IEditableObject Members
		/// <summary>
		/// Begins an edit on an object.
		/// </summary>
		public void BeginEdit()
		{
			_editableObjectHelper.BeginEdit();
		}
		/// <summary>
		/// Discards changes since the last BeginEdit call.
		/// If BeginEdit() was not called, CancelEdit throws a BOMException with error code BOMErrorCode.CannotCancelNotEditedObject.
		/// </summary>
		public void CancelEdit()
		{
			_editableObjectHelper.CancelEdit();
		}
		/// <summary>
		/// Pushes changes since the last BeginEdit or IBindingList.AddNew call into the underlying object.
		/// </summary>
		public void EndEdit()
		{
			_editableObjectHelper.EndEdit();
		}

		#endregion
		#region Local Methods
		#region Private Methods
		private void NotifyPropertyChanged(String eventInformation)
		{
			// The null check skips raising the event when nobody has subscribed.
			if(_propertyChangedEvent!=null)
				_propertyChangedEvent(this,new PropertyChangedEventArgs(eventInformation));
		}
		#endregion
		#endregion
	}
}
