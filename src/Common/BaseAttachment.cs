/*
 * Base for file attachments owned by different kinds of records. It holds the file metadata and
 * raises PropertyChanged only when a setter actually changes a value. The two dates are converted
 * through the data access layer before they are stored. Each attachment's URI is built from the
 * subclass's repository name, owner id and file name, and subclasses also supply the blank
 * instance that Clone copies fields into.
 */
using System;
using System.ComponentModel;
using BrariVan.Core.BOM.Administration;
using BrariVan.Core.DataAccess;
using BrariVan.Core.FileStorage;
using BrariVan.Utility.Common;

namespace BrariVan.Core.BOM.Common
{
	[Serializable(), GenerateDAO(false)]
	public abstract class BaseAttachment : IEditableObject, IClonableBOMObject, IBOMObjectWithId, INotifyPropertyChanged
	{
		/// <summary>
		/// Created in the constructor and shared with subclasses, whose BeginEdit, CancelEdit and
		/// EndEdit also delegate to it.
		/// </summary>
		protected EditableObjectHelper _editableObjectHelper;
		private int _id;
		private BaseAttachmentType _attachmentOwnerType;
		private int _attachmentOwnerId;
		private string _name;
		private string _localName;
		private long _size;
		private string _createdBy;
		private DateTime _creationDate;
		private string _lastModifiedBy;
		private DateTime _lastModifiedDate;
		private bool _isCopied;
		private string _copyFromURI;

		/// <summary>
		/// Not serialized, so a deserialized copy starts with no subscribers.
		/// </summary>
		[NonSerialized] private PropertyChangedEventHandler _propertyChanged;

		public event PropertyChangedEventHandler PropertyChanged
		{
			// Compare-and-swap loop: the handler is combined with the current list, which is
			// published only if no other thread changed the list meanwhile; otherwise the loop
			// retries with the newer list.
			add
			{
				PropertyChangedEventHandler propertyChangedEventHandler = this._propertyChanged;
				PropertyChangedEventHandler changedEventHandler;
				do
				{
					changedEventHandler = propertyChangedEventHandler;
					PropertyChangedEventHandler newEventHandler = (PropertyChangedEventHandler)System.Delegate.Combine(changedEventHandler, value);
					propertyChangedEventHandler = System.Threading.Interlocked.CompareExchange<PropertyChangedEventHandler>(ref this._propertyChanged, newEventHandler, changedEventHandler);
				}
				while (propertyChangedEventHandler != changedEventHandler);
			}
			remove
			{
				PropertyChangedEventHandler propertyChangedEventHandler = this._propertyChanged;
				PropertyChangedEventHandler changedEventHandler;
				do
				{
					changedEventHandler = propertyChangedEventHandler;
					PropertyChangedEventHandler newEventHandler = (PropertyChangedEventHandler)System.Delegate.Remove(changedEventHandler, value);
					propertyChangedEventHandler = System.Threading.Interlocked.CompareExchange<PropertyChangedEventHandler>(ref this._propertyChanged, newEventHandler, changedEventHandler);
				}
				while (propertyChangedEventHandler != changedEventHandler);
			}
		}

		public BaseAttachment()
		{
			_editableObjectHelper = new EditableObjectHelper(this);

			// One timestamp feeds both dates, so a new attachment starts with equal creation and
			// last modified dates.
			DateTime currentDate = DateTime.Now;

			//Default creation date and LastModify date to now
			CreationDate = currentDate;
			LastModifiedDate = currentDate;
		}

		public virtual int Id
		{
			get { return _id; }
		}

		public virtual string Name
		{
			get
			{
				return _name;
			}
			set
			{
				// ValueUtility.AreValuesEqual gates every notifying setter, so assigning an
				// unchanged value raises no event.
				if (!ValueUtility.AreValuesEqual(value, _name))
				{
					_name = value;
					NotifyPropertyChanged("Name");
				}
			}
		}

		public virtual string LocalName
		{
			get
			{
				return _localName;
			}
			set
			{
				if (!ValueUtility.AreValuesEqual(value, _localName))
				{
					_localName = value;
					NotifyPropertyChanged("LocalName");
				}
			}
		}

		public virtual long Size
		{
			get
			{
				return _size;
			}
			set
			{
				if (!ValueUtility.AreValuesEqual(value, _size))
				{
					_size = value;
					NotifyPropertyChanged("Size");
				}
			}
		}

		public virtual string CreatedBy
		{
			get
			{
				return _createdBy;
			}
			set
			{
				if (!ValueUtility.AreValuesEqual(value, _createdBy))
				{
					_createdBy = value;
					NotifyPropertyChanged("CreatedBy");
				}
			}
		}

		public virtual DateTime CreationDate
		{
			get
			{
				return _creationDate;
			}
			set
			{
				if (!ValueUtility.AreValuesEqual(value, _creationDate))
				{
					// The value is normalized by ToStoredDateTime before it is stored, and the
					// comparison above is made against the stored, already converted value; a
					// DataAccess instance is obtained and disposed on every change.
					using (BrariVan.Core.DataAccess.DataAccess dataAccess = DataAccessFactory.GetInstance())
					{
						_creationDate = dataAccess.ToStoredDateTime(value);
					}

					NotifyPropertyChanged("CreationDate");
				}
			}
		}

		public virtual string LastModifiedBy
		{
			get
			{
				return _lastModifiedBy;
			}
			set
			{
				if (!ValueUtility.AreValuesEqual(value, _lastModifiedBy))
				{
					_lastModifiedBy = value;
					NotifyPropertyChanged("LastModifiedBy");
				}
			}
		}

		public virtual DateTime LastModifiedDate
		{
			get
			{
				return _lastModifiedDate;
			}
			set
			{
				if (!ValueUtility.AreValuesEqual(value, _lastModifiedDate))
				{
					using (BrariVan.Core.DataAccess.DataAccess dataAccess = DataAccessFactory.GetInstance())
					{
						_lastModifiedDate = dataAccess.ToStoredDateTime(value);
					}

					NotifyPropertyChanged("LastModifiedDate");
				}
			}
		}

		/// <summary>
		/// Unlike the other properties, IsCopied and CopyFromURI neither compare values nor raise
		/// PropertyChanged.
		/// </summary>
		public bool IsCopied {
			get
			{
				return _isCopied;
			}
			set
			{
				_isCopied = value;
			}
		}

		public string CopyFromURI {
			get
			{
				return _copyFromURI;
			}
			set
			{
				_copyFromURI = value;
			}
		}

		protected virtual BaseAttachmentType AttachmentOwnerType
		{
			get
			{
				return _attachmentOwnerType;
			}
		}

		public abstract string Repository
		{
			get;
		}

		public abstract int AttachmentOwnerId
		{
			get;
		}

		/// <summary>
		/// Recomputed on every read, so changing Name or the owner changes the URI.
		/// </summary>
		public virtual string URI
		{
			get
			{
				return FileStoragePath.GetUri(Repository, AttachmentOwnerId, Name);
			}
		}

		public override string ToString()
		{
			return "BaseAttachment:" + Id;
		}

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
			if (_propertyChanged != null)
			{
				_propertyChanged(this, new PropertyChangedEventArgs(eventInformation));
			}
		}

		protected abstract BaseAttachment GetInstance();

		#region IClonableBOMObject Members

		/// <summary>
		/// Defaults to a deep clone that keeps the id.
		/// </summary>
		public object Clone()
		{
			return Clone(true, false);
		}

		public object Clone(bool deepClone)
		{
			return Clone(deepClone, false);
		}

		/// <summary>
		/// Copies the id, name, size and audit fields straight into the new instance, bypassing the
		/// setters, so no events fire and the dates are not converted again. With clearId the copy
		/// keeps the id of 0 that a fresh instance has.
		/// </summary>
		public object Clone(bool deepClone, bool clearId)
		{
			BaseAttachment attachment = GetInstance();

			if (!clearId)
			{
				attachment._id = _id;
			}

			attachment._createdBy = _createdBy;

			attachment._creationDate = _creationDate;

			attachment._lastModifiedBy = _lastModifiedBy;

			attachment._lastModifiedDate = _lastModifiedDate;

			attachment._name = _name;

			attachment._size = _size;

			return attachment;
		}

		#endregion
	}
}
