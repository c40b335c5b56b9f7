/*
 * Models one outgoing notification message: subject, body, creation date, sender, recipients,
 * attachments, queue entries, error summaries and references to other records. Each child list is
 * kept as a plain IList and wrapped on first access in a typed collection that is given this
 * message and the field name "_message". Scalar setters raise PropertyChanged only on a real
 * change, and the edit calls go to an EditableObjectHelper. A message whose Id is 0 counts as
 * transient. Several send-state values are exposed only through protected virtual getters.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;

using BrariVan.Framework.ErrorHandling;
using BrariVan.Utility.Common;
using BrariVan.Utility.Filter;
using BrariVan.Core.DataAccess;
using BrariVan.Core.FileStorage;

namespace BrariVan.Core.BOM.Notification
{
    [Serializable]
    [GenerateDAO(false)]
    public class Message : INotifyPropertyChanged, IEditableObject, IBOMObjectWithId, IIdentifiable<int>
    {
        private EditableObjectHelper _editableObjectHelper;

        /// <remarks>
        /// This constructor is intended only for the NHibernate's usage. 
        /// </remarks>
        public Message() : base()
        {
            _editableObjectHelper = new EditableObjectHelper(this);
			// The constructor sets the date through the CreateDate setter, so every new message
			// opens and disposes a DataAccess instance from DataAccessFactory. No handler can be
			// attached yet, so the change notification reaches no one.
			CreateDate = DateTime.Now;
        }

		private int _id;
        public int Id
		{
			get { return _id; }
		}
        /// <summary>
        /// Returns the object's transient state
        /// </summary>
        public bool IsTransient
        {
            // An Id of 0, the field's default, is treated as transient; any other value is not.
            get { return this._id == 0; }
        }
		private string _subject;
        public string Subject
		{
			get { return _subject; }
            set
            {
                if (!ValueUtility.AreValuesEqual(value, _subject))
                {                
			    	_subject = value;
                	NotifyPropertyChanged("Subject");
                }
            }
		}
		private string _body;
        public string Body
		{
			get { return _body; }
            set
            {
                if (!ValueUtility.AreValuesEqual(value, _body))
                {                
			    	// An empty string is stored as null, so after Body = "" the getter returns
			    	// null.
			    	_body = (value == String.Empty)? null: value;
                	NotifyPropertyChanged("Body");
                }
            }
		}
		private DateTime _createDate;
        public DateTime CreateDate
		{
			get { return _createDate.ToLocalTime(); }
            set
            {
                // Compared against the local-time getter, not the raw field. A changed value is
                // converted by ToStoredDateTime on a short-lived DataAccess instance before it is
                // stored.
                if (!ValueUtility.AreValuesEqual(value, CreateDate))
                {                
                    using (DataAccess.DataAccess db = DataAccessFactory.GetInstance())
                    {
                        _createDate = db.ToStoredDateTime(value);
                    }
			    	NotifyPropertyChanged("CreateDate");
                }
            }
		}
		private string _engineName;
        protected virtual string EngineName
		{
			get { return _engineName; }
		}
		private MessageSendStatus _messageSendStatus;
        protected virtual MessageSendStatus MessageSendStatus
		{
			get { return _messageSendStatus; }
		}
		private DateTime? _statusDate;
        protected virtual DateTime? StatusDate
		{
			get { return _statusDate; }
		}
		private DateTime? _scheduledSendDate;
        protected virtual DateTime? ScheduledSendDate
		{
			get { return _scheduledSendDate; }
		}
		private int? _sendRetriesRemainingCount;
        protected virtual int? SendRetriesRemainingCount
		{
			get { return _sendRetriesRemainingCount; }
		}
		private Status _status;
		private ToAddressCollection _toAddressesCollection;
		/// <summary>
		/// Each raw list starts empty, so the typed collection built later always has a list to
		/// wrap, and the protected getters can return the list before any collection exists.
		/// </summary>
		private IList _toAddresses = new ArrayList();

		private FromAddressCollection _fromAddressesCollection;
		private IList _fromAddresses = new ArrayList();

		private CcAddressCollection _ccAddressesCollection;
		private IList _ccAddresses = new ArrayList();

		private BccAddressCollection _bccAddressesCollection;
		private IList _bccAddresses = new ArrayList();

		private AttachmentCollection _attachmentsCollection;
		private IList _attachments = new ArrayList();

		private QueuedMessageCollection _queuedMessagesCollection;
		private IList _queuedMessages = new ArrayList();

		private ErrorSummaryCollection _errorSummariesCollection;
		/// <summary>
		/// Declared internal rather than private, so other types in this assembly can reach the
		/// error list directly.
		/// </summary>
		internal IList _errorSummaries = new ArrayList();

		/// <summary>
		/// References have no typed wrapper here; AddReference appends to this list directly.
		/// </summary>
		private IList _notificationReferences = new ArrayList();
        protected virtual IList FromAddresses
        {
            get {return _fromAddresses;}
        }
        protected virtual IList ErrorSummaries
        {
            get { return _errorSummaries; }
        }
        protected virtual IList NotificationReferences
		{
			get { return _notificationReferences; }
        }
        #region IEditableObject members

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

        #endregion
        public virtual FromAddress FromAddress
        {
            get
            {
                // Either accessor builds the collection on first use, with the same arguments that
                // the other lazily created lists receive.
                if (_fromAddressesCollection == null)
                {
                    _fromAddressesCollection = new FromAddressCollection(_fromAddresses, this, "_message");
                }
                // An empty collection yields null rather than throwing.
                if (_fromAddressesCollection.Count == 0)
                {
                    return null;
                }
                else
                {
                    return _fromAddressesCollection[0];
                }
            }
            set
            {
                if (_fromAddressesCollection == null)
                {
                    _fromAddressesCollection = new FromAddressCollection(_fromAddresses, this, "_message");
                }
                // Setting null removes the sender. Otherwise an existing single sender is
                // replaced: with Count 1 the list is cleared before the add, and with Count 0 the
                // value is simply added, so one entry remains in both cases.
                if (value == null)
                {
                    _fromAddressesCollection.Clear();
                }
                else
                {
                    if (_fromAddressesCollection.Count == 1)
                    {
                        _fromAddressesCollection.Clear();
                    }
                    _fromAddressesCollection.Add(value);
                }
            }
        }
        public bool HasToAddress
        {
            // Reading this forces the lazy ToAddresses collection to be created.
            get { return ToAddresses.Count > 0; }
        }

        public string ToAddressValue
        {
            get 
            {
                // With no recipients this returns an empty string, not null. Otherwise only the
                // first recipient is used; with two recipients, the first one's Address is
                // returned.
                return !HasToAddress ? "" : ToAddresses[0].Address; 
            }
        }

        public string ToAddressDisplayNameValue
        {
            get
            {
                return !HasToAddress ? "" : ToAddresses[0].DisplayName;
            }
        }

        public virtual ToAddressCollection ToAddresses
        {
            get
            {
                if (_toAddressesCollection == null)
                {
                    _toAddressesCollection = new ToAddressCollection(_toAddresses, this, "_message");
                }
                return _toAddressesCollection;
            }
        }
        public virtual CcAddressCollection CcAddresses
        {
            get
            {
                if (_ccAddressesCollection == null)
                {
                    _ccAddressesCollection = new CcAddressCollection(_ccAddresses, this, "_message");
                }
                return _ccAddressesCollection;
            }
        }

        public virtual BccAddressCollection BccAddresses
        {
            get
            {
                if (_bccAddressesCollection == null)
                {
                    _bccAddressesCollection = new BccAddressCollection(_bccAddresses, this, "_message");
                }
                return _bccAddressesCollection;
            }
        }
        public virtual AttachmentCollection Attachments
        {
            get
            {
                if (_attachmentsCollection == null)
                {
                    _attachmentsCollection = new AttachmentCollection(_attachments, this, "_message");
                }
                return _attachmentsCollection;
            }
        }
        public virtual QueuedMessageCollection QueuedMessages
        {
            get
            {
                if (_queuedMessagesCollection == null)
                {
                    _queuedMessagesCollection = new QueuedMessageCollection(_queuedMessages, this, "_message");
                }
                return _queuedMessagesCollection;
            }
        }
		public Status Status
		{
			get
			{
				// Status is built once on demand around this message and is reused after that.
				if(_status == null)
				{
					_status = new Status(this);
				}
				return _status;
			}
		}
		public void AddReference(NotificationReferenceType type, int referenceKeyId)
		{
			// The reference is created already pointing at this message and is added to the raw
			// list, so no PropertyChanged is raised and no check is made for an entry with the
			// same type and key.
			NotificationReference reference = new NotificationReference(this, type, referenceKeyId);

			_notificationReferences.Add(reference);
		}
        /// <summary>
        /// Override the ToString method to return something that can be deserialized in the ToObject call.
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // For example "Message:42"; a transient message gives "Message:0".
            return "Message:" + this.Id;
        }
        #region INotifyPropertyChanged members

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
        private void NotifyPropertyChanged(string eventInformation)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(eventInformation));
            }
        }
        #endregion
    }
}
