/*
 * Models a note on a work order with optional email or text message details, raising
 * PropertyChanged whenever a setter actually changes a value. Construction stamps the creator and
 * the creation and modification times through AssignTechAndDate. Times go through
 * DataAccess.ToStoredDateTime on write and are returned in local time on read. Editing is
 * delegated to an EditableObjectHelper, and a separate UI flag records pending edits until
 * ResetUITemporaryProperties clears it. Clone copies the note and message fields onto a fresh
 * instance made by the virtual GetNewInstance, so subclasses get copies of their own type.
 */
namespace BrariVan.Core.BOM.HelpDesk
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Text;
    using System.Threading;
    using BrariVan.Core.BOM.Administration;
    using BrariVan.Core.BOM.Notification;
    using BrariVan.Core.DataAccess;
    using BrariVan.Utility.Common;

    /// <summary>
    /// Represents a note attached to a work order.
    /// </summary>
    [Serializable]
    [GenerateDAO(false)]
    public class WorkOrderNote
    :
        IEditableObject,
        IClonableBOMObject,
        IBOMObjectWithId,
        INotifyPropertyChanged
    {
        /// <summary>
        /// Also used as the property name raised by the CreatedDate setter, so it must stay equal
        /// to that property's name.
        /// </summary>
        public const string NoteSortingProperty = "CreatedDate";

        /// <summary>
        /// Built in the protected constructor with this note as its target; BeginEdit, CancelEdit
        /// and EndEdit only forward to it.
        /// </summary>
        protected EditableObjectHelper _editableObjectHelper;

        private int _id;
        private bool _isPrivate;
        private string _text;
        private WorkOrderNoteType _workOrderNoteType;

        private string _createdBy;
        private DateTime _createdDate;

        private string _lastModifiedBy;
        private DateTime _lastModifiedDate;

        private WorkOrder _parent;
        private WorkOrderNoteCategory _category;
        
        /// <summary>
        /// Set by every assignment to LastModifiedBy and cleared only by
        /// ResetUITemporaryProperties. Clone does not copy it.
        /// </summary>
        private bool _isEditPending = false;
        
        private MessageNoteState _messageNoteState;
        private string _ccAddress;
        private string _bccAddress;
        private RecipientType _recipientType;
        private bool _isTextMessage;
        private DateTime? _messageSentDate;
        private string _toAddress;
        private string _messageSubject;
        private string _messageTemplateText;
        private bool _includeAttachments;

        /// <summary>
        /// Kept out of serialization, so a deserialized note starts with no PropertyChanged
        /// subscribers.
        /// </summary>
        [NonSerialized]
        private PropertyChangedEventHandler _event;

        public event PropertyChangedEventHandler PropertyChanged
        {
            // Lock-free subscribe: combine with the current list and publish with CompareExchange
            // only if no other thread changed the field in the meantime, otherwise retry. This way
            // concurrent subscriptions are not lost.
            add
            {
                PropertyChangedEventHandler original;

                do
                {
                    original = _event;
                    PropertyChangedEventHandler updated = (PropertyChangedEventHandler)Delegate.Combine(original, value);

                    if (ReferenceEquals(Interlocked.CompareExchange(ref _event, updated, original), original))
                    {
                        break;
                    }
                }
                while (true);
            }
            // Same retry loop as add, using Delegate.Remove; removing a handler that is not
            // subscribed leaves the list unchanged.
            remove
            {
                PropertyChangedEventHandler original;

                do
                {
                    original = _event;
                    PropertyChangedEventHandler updated = (PropertyChangedEventHandler)Delegate.Remove(original, value);

                    if (ReferenceEquals(Interlocked.CompareExchange(ref _event, updated, original), original))
                    {
                        break;
                    }
                }
                while (true);
            }
        }

        #region Constructors

        /// <summary>
        /// Creates only the edit helper and stamps no creator or dates, so CreatedDate keeps
        /// DateTime's default until something sets it.
        /// </summary>
        protected WorkOrderNote()
        {
            _editableObjectHelper = new EditableObjectHelper(this);
        }

        public WorkOrderNote(string createdBy)
            : this()
        {
            // DateTime.Now is local time; the CreatedDate and LastModifiedDate setters convert it
            // for storage.
            AssignTechAndDate(this, createdBy, DateTime.Now, MessageNoteState.Unknown);
        }

        public WorkOrderNote(string createdBy, MessageNoteState messageNoteState)
            : this()
        {
            AssignTechAndDate(this, createdBy, DateTime.Now, messageNoteState);
        }

        /// <summary>
        /// Uses the caller's createdDate for both creation and modification time, so the note reads
        /// as unedited.
        /// </summary>
        public WorkOrderNote(string createdBy, DateTime createdDate)
            : this()
        {
            AssignTechAndDate(this, createdBy, createdDate, MessageNoteState.Unknown);
        }

        #endregion Constructors

        #region Public Properties

        public virtual int Id
        {
            get
            {
                return _id;
            }
        }

        /// <summary>
        /// Returns the stored type, which only Clone assigns here. Subclasses such as
        /// EmailMessageWorkOrderNote override it with a fixed value.
        /// </summary>
        public virtual WorkOrderNoteType WorkOrderNoteType
        {
            get { return _workOrderNoteType; }
        }

        public virtual bool IsPrivate
        {
            get { return _isPrivate; }
            set
            {
                if (!ValueUtility.AreValuesEqual(value, _isPrivate))
                {
                    _isPrivate = value;
                    NotifyPropertyChanged("IsPrivate");
                }
            }
        }

        public virtual string Text
        {
            get { return _text; }
            set
            {
                if (!ValueUtility.AreValuesEqual(value, _text))
                {
                    // An empty string is stored as null, so GetStringRepresentation then omits the
                    // text.
                    _text = value == string.Empty ? null : value;
                    NotifyPropertyChanged("Text");
                }
            }
        }

        public virtual DateTime CreatedDate
        {
            get { return _createdDate.ToLocalTime(); }
            // Compares against the local form the getter returns, so assigning the current value
            // raises nothing. A real change opens and disposes a DataAccess just to convert the
            // time.
            private set
            {
                if (!ValueUtility.AreValuesEqual(value, _createdDate.ToLocalTime()))
                {
                    using (DataAccess da = DataAccessFactory.GetInstance())
                    {
                        _createdDate = da.ToStoredDateTime(value);
                    }
                    
                    NotifyPropertyChanged(NoteSortingProperty);
                }
            }
        }

        public virtual string CreatedBy
        {
            get { return _createdBy; }
            private set
            {
                if (!ValueUtility.AreValuesEqual(value, _createdBy))
                {
                    _createdBy = value;
                    NotifyPropertyChanged("CreatedBy");
                }
            }
        }

        public virtual DateTime LastModifiedDate
        {
            get { return _lastModifiedDate.ToLocalTime(); }
            // Same comparison and conversion as CreatedDate, but public; changing it after
            // construction is what makes IsEdited true.
            set
            {
                if (!ValueUtility.AreValuesEqual(value, _lastModifiedDate.ToLocalTime()))
                {
                    using (DataAccess da = DataAccessFactory.GetInstance())
                    {
                        _lastModifiedDate = da.ToStoredDateTime(value);
                    }
                    
                    NotifyPropertyChanged("LastModifiedDate");
                }
            }
        }

        public virtual string LastModifiedBy
        {
            get { return _lastModifiedBy; }
            set
            {
                if (!ValueUtility.AreValuesEqual(value, _lastModifiedBy))
                {
                    _lastModifiedBy = value;
                    NotifyPropertyChanged("LastModifiedBy");
                }
                // Sits outside the change check, so even assigning the same login marks an edit as
                // pending.
                _isEditPending = true;
            }
        }

        public virtual WorkOrder Parent
        {
            get { return _parent; }
        }

        public virtual WorkOrderNoteCategory Category
        {
            get { return _category; }
            set
            {
                if (!ValueUtility.AreValuesEqual(value, _category))
                {
                    _category = value;
                    NotifyPropertyChanged("Category");
                }
            }
        }

        public bool IsNew
        {
            // An id of 0, the field default, means no id has been assigned; Clone with clearId
            // also produces such a note.
            get { return Id == 0; }
        }

        public bool IsEditPending
        {
            get { return _isEditPending; }
        }

        public bool IsEdited
        {
            // Compares the two local times. AssignTechAndDate sets both to the same value, so a
            // stamped note counts as edited only once LastModifiedDate later differs, e.g. created
            // at 10:00 and modified at 10:05.
            get { return !IsNew && LastModifiedDate != CreatedDate; }
        }

        public virtual MessageNoteState MessageNoteState
        {
            get { return _messageNoteState; }
            set
            {
                if (!ValueUtility.AreValuesEqual(value, _messageNoteState))
                {
                    _messageNoteState = value;
                    NotifyPropertyChanged("MessageNoteState");
                }
            }
        }

        public virtual string CcAddress
        {
            get { return _ccAddress; }
            set
            {
                if (!ValueUtility.AreValuesEqual(value, _ccAddress))
                {
                    _ccAddress = value;
                    NotifyPropertyChanged("CcAddress");
                }
            }
        }

        public virtual string BccAddress
        {
            get { return _bccAddress; }
            set
            {
                if (!ValueUtility.AreValuesEqual(value, _bccAddress))
                {
                    _bccAddress = value;
                    NotifyPropertyChanged("BccAddress");
                }
            }
        }

        public virtual RecipientType RecipientType
        {
            get { return _recipientType; }
            set
            {
                if (!ValueUtility.AreValuesEqual(value, _recipientType))
                {
                    _recipientType = value;
                    NotifyPropertyChanged("RecipientType");
                }
            }
        }

        public virtual bool IsTextMessage
        {
            get { return _isTextMessage; }
            set
            {
                if (!ValueUtility.AreValuesEqual(value, _isTextMessage))
                {
                    _isTextMessage = value;
                    NotifyPropertyChanged("IsTextMessage");
                }
            }
        }

        public virtual bool IncludeAttachments
        {
            get { return _includeAttachments; }
            set
            {
                if (!ValueUtility.AreValuesEqual(value, _includeAttachments))
                {
                    _includeAttachments = value;
                    NotifyPropertyChanged("IncludeAttachments");
                }
            }
        }

        public virtual DateTime? MessageSentDate
        {
            get
            {
                // Null passes through unchanged; a value is returned in local time like the other
                // dates.
                return _messageSentDate.HasValue && _messageSentDate.HasValue ? _messageSentDate.Value.ToLocalTime() : _messageSentDate;
            }
            set
            {
                // Compared with the getter's local value, so setting the displayed time again does
                // nothing. Null is stored directly; any other value is converted for storage
                // through DataAccess.
                if (!ValueUtility.AreValuesEqual(value, MessageSentDate))
                {
                    if (value == null || !value.HasValue)
                    {
                        _messageSentDate = value;
                    }
                    else
                    {
                        using (DataAccess da = DataAccessFactory.GetInstance())
                        {
                            _messageSentDate = da.ToStoredDateTime(DateUtility.ConvertNullableDateTime(value));
                        }
                    }

                    NotifyPropertyChanged("MessageSentDate");
                }
            }
        }

        public virtual string ToAddress
        {
            get { return _toAddress; }
            set
            {
                if (!ValueUtility.AreValuesEqual(value, _toAddress))
                {
                    _toAddress = value;
                    NotifyPropertyChanged("ToAddress");
                }
            }
        }

        public virtual string MessageSubject
        {
            get { return _messageSubject; }
            set
            {
                if (!ValueUtility.AreValuesEqual(value, _messageSubject))
                {
                    _messageSubject = value;
                    NotifyPropertyChanged("MessageSubject");
                }
            }
        }

        public virtual string MessageTemplateText
        {
            get { return _messageTemplateText; }
            set
            {
                if (!ValueUtility.AreValuesEqual(value, _messageTemplateText))
                {
                    _messageTemplateText = value;
                    NotifyPropertyChanged("MessageTemplateText");
                }
            }
        }
        #endregion Public Properties

        #region Public Methods

        public virtual string GetStringRepresentation()
        {
            // Builds one line: short date, short time, time zone name, " - ", creator, then the
            // category in parentheses or a single space, then the text, ending with a newline.
            StringBuilder builder = new StringBuilder();

            builder.Append(CreatedDate.ToShortDateString());
            builder.Append(" ");
            builder.Append(CreatedDate.ToShortTimeString());
            builder.Append(" ");

            string timeZoneName = string.Empty;
            try
            {
                // StandardName is the machine's standard-time name, used even when the note falls
                // in daylight saving time. On failure the name stays empty.
                timeZoneName = TimeZone.CurrentTimeZone.StandardName;
            }
            catch (Exception)
            {
                // not going to break the whole note formatting if there is a problem getting the time zone name
            }
            builder.Append(timeZoneName);

            builder.Append(" - ");
            // Uses the field directly; a null creator appends nothing.
            builder.Append(_createdBy);

            // A missing category or an empty localized description still leaves one space between
            // creator and text.
            if (Category != null && !string.IsNullOrEmpty(Category.LocalizedDescription))
            {
                builder.AppendFormat(" ({0}) ", Category.LocalizedDescription);
            }
            else
            {
                builder.AppendFormat(" ");
            }

            if (_text != null)
            {
                builder.Append(_text);
            }

            builder.AppendLine();

            return builder.ToString();
        }

        public void ResetUITemporaryProperties()
        {
            // Clears only the UI flag set by LastModifiedBy; no other state is reset.
            _isEditPending = false;
        }

        public override string ToString()
        {
            return "WorkOrderNote:" + Id;
        }

        #endregion Public Methods
        
        #region Private/Protected Methods

        public void BeginEdit()
        {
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

        private void NotifyPropertyChanged(string eventInformation)
        {
            // With no subscribers nothing is raised; handlers run synchronously on the calling
            // thread.
            if (_event != null)
            {
                _event(this, new PropertyChangedEventArgs(eventInformation));
            }
        }

        private static void AssignTechAndDate(WorkOrderNote workOrderNote, string createdBy, DateTime createdDate, MessageNoteState messageNoteState)
        {
            // Goes through the setters so dates get the storage conversion and changes reach any
            // subscribers. Creation and modification get the same time, so IsEdited stays false.
            workOrderNote.CreatedDate = createdDate;
            workOrderNote.LastModifiedDate = createdDate;
            workOrderNote.CreatedBy = createdBy;
            workOrderNote.MessageNoteState = messageNoteState;
            // when adding a note via a template the field is set directly to avoid having the
            // LastModifiedBy setter applied.  There is no use-case where CreatedBy is not the same
            // user as LastModifiedBy because we can only newly created notes
            workOrderNote._lastModifiedBy = createdBy;
        }
        #endregion Private/Protected Methods

        #region IClonableBOMObject Members

        public object Clone()
        {
            // Defaults to a shallow clone that keeps the id. deepClone is passed along but not
            // read by the copying overload, so references such as the category are shared.
            return Clone(false);
        }

        public object Clone(bool deepClone)
        {
            return Clone(deepClone, false);
        }

        /// <summary>
        /// clearId leaves the id at 0, so the copy reports IsNew.
        /// </summary>
        public object Clone(bool deepClone, bool clearId)
        {
            // The virtual factory yields the subclass's own type. Its constructor stamps an empty
            // creator and the current time, which the field copies below then overwrite.
            WorkOrderNote notes = GetNewInstance(string.Empty);
            if (!clearId)
            {
                notes._id = this._id;
            }
            // Parent is not copied, so the clone starts without one.
            notes._category = this._category;
            notes._createdBy = this._createdBy;
            notes._createdDate = this._createdDate;
            notes._isPrivate = this._isPrivate;
            notes._lastModifiedBy = this._lastModifiedBy;
            notes._lastModifiedDate = this._lastModifiedDate;
            notes._text = this._text;
            notes._messageNoteState = this._messageNoteState;
            notes._bccAddress = this._bccAddress;
            notes._ccAddress = this._ccAddress;
            notes._isTextMessage = this._isTextMessage;
            notes._includeAttachments = this._includeAttachments;
            notes._recipientType = this._recipientType;
            notes._messageSentDate = this._messageSentDate;
            notes._toAddress = this._toAddress;
            notes._messageSubject = this._messageSubject;
            notes._messageTemplateText = this._messageTemplateText;
            notes._workOrderNoteType = this._workOrderNoteType;

            return notes;
        }

        public object CloneForTemplateApplication(bool deepClone, bool clearId, TechnicianInfo createdByTechnician)
        {
            WorkOrderNote notes;

            notes = (WorkOrderNote)Clone(deepClone, clearId);

            // Restamps the copy with the technician's login and the current time, keeping its
            // message state, so it reads as a new unedited note. A null technician throws
            // NullReferenceException here.
            AssignTechAndDate(notes, createdByTechnician.Login, DateTime.Now, notes.MessageNoteState);

            return notes;
        }

        /// <summary>
        /// Overridden by subclasses so Clone produces an instance of the same type; Clone's copied
        /// fields replace the creator passed in.
        /// </summary>
        protected virtual WorkOrderNote GetNewInstance(string createdBy)
        {
            return new WorkOrderNote(createdBy);
        }

        #endregion
    }
}
