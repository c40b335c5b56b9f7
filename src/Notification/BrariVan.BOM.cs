/*
 * Defines the notification and help-desk business objects (queued messages, message status,
 * recipient addresses, templates, contact methods, knowledge base types) and the attribute that
 * marks classes for data-access generation. Every property setter compares the new value with the
 * current one through ValueUtility.AreValuesEqual and raises PropertyChanged only on a real
 * change, so bound views are not refreshed on redundant assignments. Date values are kept in UTC
 * and converted to local time on each read. Status and the contact classes hold no data of their
 * own: each property reads and writes through a MappedFieldHelper built from a container object
 * and a field name. Each collection type wraps an internal BOMCollection in a public
 * BindingCollection.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Xml.Serialization;
using DevExpress.Xpo;

namespace BrariVan.Core.BOM.Notification
{ //BOM Class Header

	// documentation attributes
	[Serializable()]
	[GenerateDAO(false)]
	public class QueuedMessage : INotifyPropertyChanged, IEditableObject, IBOMObjectWithId
	{
		/// <summary>
		/// Created in the constructor and given this instance, so BeginEdit, CancelEdit and EndEdit
		/// can simply forward to it.
		/// </summary>
		private BrariVan.Utility.Common.EditableObjectHelper _editableObjectHelper;

		// code to handle editable object details
		public QueuedMessage()
		{
			// Built in the constructor, so every instance has a helper before any edit method is
			// called.
			_editableObjectHelper = new BrariVan.Utility.Common.EditableObjectHelper(this); ;
		}

		#region Backing Fields
		/// <summary>
		/// Id and Message have getters only, so these two fields are set only by code inside this
		/// class or by code that writes fields directly.
		/// </summary>
		private int _id;
		private Message _message;
		private string _engineInstanceId;
		private DateTime _statusDate;
		private Nullable<DateTime> _scheduledSendDate;
		#endregion

		#region Properties
		/// <summary>
		/// Read-only here, unlike Template.Id, which has a public setter.
		/// </summary>
		public int Id
		{
			get
			{
				return _id;
			}
		}

		public Message Message
		{
			get
			{
				return _message;
			}
		}

		public string EngineInstanceId
		{
			get
			{
				return _engineInstanceId;
			}

			set
			{
				// The equality check keeps an assignment of the same engine id from raising
				// PropertyChanged.
				if (!BrariVan.Utility.Common.ValueUtility.AreValuesEqual(value, _engineInstanceId))
				{
					_engineInstanceId = value;
					NotifyPropertyChanged("EngineInstanceId");
				}
			}
		}

		/// <summary>
		/// UTC is implicitly assumed for both getting and setting
		/// </summary>
		public DateTime StatusDate
		{
			get
			{
				// The stored value is UTC; it is converted to local time on every read.
				return _statusDate.ToLocalTime();
			}
			set
			{
				// The new value is compared with the StatusDate getter, which returns local time,
				// not with the raw UTC field, so a caller passing local time sees no change when
				// the instant is the same.
				if (!BrariVan.Utility.Common.ValueUtility.AreValuesEqual(value, StatusDate))
				{
					// The DataAccess instance lives only for this conversion; the using block
					// disposes it straight after ToStoredDateTime returns.
					using (BrariVan.Core.DataAccess.DataAccess da = BrariVan.Core.DataAccess.DataAccessFactory.GetInstance())
						_statusDate = da.ToStoredDateTime(value);
					NotifyPropertyChanged("StatusDate");
				}
			}
		}

		/// <summary>
		/// UTC is implicitly assumed for both getting and setting
		/// </summary>
		public Nullable<DateTime> ScheduledSendDate
		{
			get
			{
				// A null schedule is returned as null; otherwise the stored UTC value is shifted
				// to local time, e.g. 08:00 UTC reads as 10:00 on a machine at UTC+2.
				if (_scheduledSendDate.HasValue && _scheduledSendDate != null)
					return _scheduledSendDate.Value.ToLocalTime();
				else
					return _scheduledSendDate;
			}
			set
			{
				// The incoming local value is compared with the stored UTC value read back in local
				// time, so only a different instant, or a change to or from null, counts as a change.
				if (!BrariVan.Utility.Common.ValueUtility.AreValuesEqual(value, ScheduledSendDate))
				{
					// ToUniversalTime turns the local input back into the stored UTC form, so
					// 10:00 at UTC+2 is saved as 08:00; null is stored unchanged.
					if (value.HasValue && value != null)
						_scheduledSendDate = value.Value.ToUniversalTime();
					else
						_scheduledSendDate = value;
					NotifyPropertyChanged("ScheduledSendDate");
				}
			}
		}

		#endregion

		#region Editable Object Functions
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

		#region Standard Object Functions
		#region ToString
		public override string ToString()
		{
			// Uses only the Id, so two unsaved messages, both with Id 0, print the same text.
			return "QueuedMessage:" + Id;
		}
		#endregion
		#endregion

		#region Notification Event
		/// <summary>
		/// The event's backing field is left out of serialization, so subscribers are not carried
		/// along when the object is serialized.
		/// </summary>
		[field: NonSerialized()]
		public event PropertyChangedEventHandler PropertyChanged;
		/// <summary>
		/// PropertyChanged is checked for null first, because raising it with no subscribers would
		/// throw.
		/// </summary>
		private void NotifyPropertyChanged(string eventInformation)
		{
			if (PropertyChanged != null)
				PropertyChanged(this, new PropertyChangedEventArgs(eventInformation));
		}
		#endregion

	}// end of class QueuedMessage

	//////////////// Section B


	[Serializable()]
	public class QueuedMessageCollection : BindingCollection<QueuedMessage>
	{
		public QueuedMessageCollection()
			: base()
		{
		}

		/// <summary>
		/// Each constructor builds a BaseQueuedMessageCollection from the same arguments and hands
		/// it to BindingCollection, which wraps it.
		/// </summary>
		public QueuedMessageCollection(System.Collections.IList l)
			: base(new BaseQueuedMessageCollection(l))
		{
		}

		public QueuedMessageCollection(System.Collections.IList l, int maxCapacity)
			: base(new BaseQueuedMessageCollection(l, maxCapacity))
		{
		}

		/// <summary>
		/// The source object and target field name are passed unchanged to BOMCollection.
		/// </summary>
		public QueuedMessageCollection(System.Collections.IList l, object source, string targetFieldName)
			: base(new BaseQueuedMessageCollection(l, source, targetFieldName))
		{
		}

	} // end of class QueuedMessageCollection

	///////////////  Section C

	[Serializable()]
	internal class BaseQueuedMessageCollection : BOMCollection<QueuedMessage>
	{
		/// <summary>
		/// Internal, so outside code sees only the BindingCollection wrapper; each constructor
		/// forwards its arguments to BOMCollection.
		/// </summary>
		internal BaseQueuedMessageCollection()
			: base()
		{
		}

		internal BaseQueuedMessageCollection(System.Collections.IList l)
			: base(l)
		{
		}

		internal BaseQueuedMessageCollection(System.Collections.IList l, int maxCapacity)
			: base(l, maxCapacity)
		{
		}

		internal BaseQueuedMessageCollection(System.Collections.IList l, object source, string targetFieldName)
			: base(l, source, targetFieldName)
		{
		}

	} // end of class BaseQueuedMessageCollection

	////////////////////////////
} // end of namespace

namespace BrariVan.Core.BOM.Notification
{ //BOM Class Header

	// documentation attributes
	[Serializable()]
	public class Status : INotifyPropertyChanged
	{
		/// <summary>
		/// Creates none of the field helpers, so any property read or written on an instance made
		/// this way dereferences a null helper.
		/// </summary>
		public Status()
		{

		}

		/// <summary>
		/// Every property of Status reads and writes a field on the container through one of these
		/// helpers, so the container must declare fields with the names given below.
		/// </summary>
		public Status(object container)
		{
			_container = container;

			// Each helper is bound to one field of the container by its exact name; renaming that
			// field on the container breaks this mapping.
			_messageSendStatusHelper = new MappedFieldHelper(container, "_messageSendStatus");
			_engineNameHelper = new MappedFieldHelper(container, "_engineName");
			_statusDateHelper = new MappedFieldHelper(container, "_statusDate");
			_scheduledSendDateHelper = new MappedFieldHelper(container, "_scheduledSendDate");
			_sendRetriesRemainingCountHelper = new MappedFieldHelper(container, "_sendRetriesRemainingCount");

			// child collections
			_errorSummaryCollectionHelper = new MappedFieldHelper(container, "_errorSummariesCollection");
		}

		#region Backing Fields
		/// <summary>
		/// Kept so that ErrorSummaries and ToString can reach the owning Message.
		/// </summary>
		private object _container;

		private MappedFieldHelper _messageSendStatusHelper;
		private MappedFieldHelper _engineNameHelper;
		private MappedFieldHelper _statusDateHelper;
		private MappedFieldHelper _scheduledSendDateHelper;
		private MappedFieldHelper _sendRetriesRemainingCountHelper;

		// child collections
		private MappedFieldHelper _errorSummaryCollectionHelper;
		#endregion

		#region Properties
		public virtual MessageSendStatus MessageSendStatus
		{
			get
			{
				// The unboxing cast needs the container field to hold a MessageSendStatus value.
				return (MessageSendStatus)_messageSendStatusHelper.Value;
			}
			set
			{
				// Compared with the raw helper value, since this property stores the value without
				// converting it.
				if (!BrariVan.Utility.Common.ValueUtility.AreValuesEqual(value, _messageSendStatusHelper.Value))
				{
					_messageSendStatusHelper.Value = value;
					NotifyPropertyChanged("MessageSendStatus");
				}
			}
		}

		public virtual string EngineName
		{
			get
			{
				return (string)_engineNameHelper.Value;
			}
			set
			{
				if (!BrariVan.Utility.Common.ValueUtility.AreValuesEqual(value, _engineNameHelper.Value))
				{
					_engineNameHelper.Value = value;
					NotifyPropertyChanged("EngineName");
				}
			}
		}

		public virtual DateTime? StatusDate
		{
			get
			{
				// A null in the container field is passed through as null; any other value is read
				// as UTC and returned in local time.
				if ((_statusDateHelper.Value == null) || (((DateTime?)_statusDateHelper.Value).HasValue == false))
					return (DateTime?)_statusDateHelper.Value;

				return ((DateTime?)_statusDateHelper.Value).Value.ToLocalTime();

			}
			set
			{
				if (!BrariVan.Utility.Common.ValueUtility.AreValuesEqual(value, StatusDate))
				{
					// Clearing the date stores null directly; a real date goes through
					// DateUtility.ConvertNullableDateTime and then ToStoredDateTime on a data
					// access instance disposed right after use.
					if (value.HasValue == false || value == null)
						_statusDateHelper.Value = value;
					else
						using (BrariVan.Core.DataAccess.DataAccess da = BrariVan.Core.DataAccess.DataAccessFactory.GetInstance())
							_statusDateHelper.Value = da.ToStoredDateTime(BrariVan.Utility.Common.DateUtility.ConvertNullableDateTime(value));

					NotifyPropertyChanged("StatusDate");
				}
			}
		}

		public virtual DateTime? ScheduledSendDate
		{
			get
			{
				// Same pattern as StatusDate: null passes through, a stored UTC value is returned
				// in local time.
				if ((_scheduledSendDateHelper.Value == null) || (((DateTime?)_scheduledSendDateHelper.Value).HasValue == false))
					return (DateTime?)_scheduledSendDateHelper.Value;

				return ((DateTime?)_scheduledSendDateHelper.Value).Value.ToLocalTime();
			}
			set
			{
				if (!BrariVan.Utility.Common.ValueUtility.AreValuesEqual(value, ScheduledSendDate))
				{
					// Unlike StatusDate, a scheduled date is converted with ToUniversalTime alone
					// and does not pass through the data access layer.
					if (value.HasValue == false || value == null)
						_scheduledSendDateHelper.Value = value;
					else
						_scheduledSendDateHelper.Value = value.Value.ToUniversalTime();

					NotifyPropertyChanged("ScheduledSendDate");
				}
			}
		}

		public virtual Nullable<int> SendRetriesRemainingCount
		{
			get
			{
				return (Nullable<int>)_sendRetriesRemainingCountHelper.Value;
			}
			set
			{
				if (!BrariVan.Utility.Common.ValueUtility.AreValuesEqual(value, _sendRetriesRemainingCountHelper.Value))
				{
					// A missing count is written as a plain null, and any other count is written
					// as the nullable value itself.
					if (!value.HasValue)
						_sendRetriesRemainingCountHelper.Value = null;
					else
						_sendRetriesRemainingCountHelper.Value = value;
					NotifyPropertyChanged("SendRetriesRemainingCount");
				}
			}
		}

		#region Child Collections
		/// <summary>
		/// This collection is used by the ErrorMessageView to build a list of error message strings to retrieve from the server
		/// </summary>
		public virtual ErrorSummaryCollection ErrorSummaries
		{
			get
			{
				// The collection is built on first access and cached in the container field, so
				// later reads return the same instance.
				if (_errorSummaryCollectionHelper.Value == null)
				{
					// The container must be a Message here; with any other container the as cast
					// yields null and reading message._errorSummaries throws.
					Message message = _container as Message;
					_errorSummaryCollectionHelper.Value = new ErrorSummaryCollection(message._errorSummaries, _container, "_message");
				}

				return (ErrorSummaryCollection)_errorSummaryCollectionHelper.Value;
			}
		}
		#endregion

		#endregion

		#region Standard Object Functions
		public override string ToString()
		{
			// Also needs a Message container; the result is the message's own text followed by
			// ".Status".
			Message message = _container as Message;
			return message.ToString() + ".Status";
		}
		#endregion

		#region Notification Event
		[field: NonSerialized()]
		public event PropertyChangedEventHandler PropertyChanged;
		private void NotifyPropertyChanged(string eventInformation)
		{
			if (PropertyChanged != null)
				PropertyChanged(this, new PropertyChangedEventArgs(eventInformation));
		}
		#endregion
	}// end of class Status

} // end of namespace

namespace BrariVan.Core.BOM.Notification
{ //BOM Class Header

	// documentation attributes
	[Serializable()]
	public class ToAddress : MessageAddress, IBOMObjectWithId
	{

		#region Constructors
		/// <summary>
		/// Passes address and display name straight to MessageAddress; ToAddress adds no members of
		/// its own.
		/// </summary>
		public ToAddress(string address, string displayName)
			: base(address, displayName)
		{
		}

		public ToAddress()
			: base()
		{
		}
		#endregion

	}// end of class ToAddress

	//////////////// Section C

	[Serializable()]
	internal class BaseToAddressCollection : BOMCollection<ToAddress>
	{
		/// <summary>
		/// Same forwarding pattern as BaseQueuedMessageCollection, for ToAddress items.
		/// </summary>
		internal BaseToAddressCollection()
			: base()
		{
		}

		internal BaseToAddressCollection(System.Collections.IList l)
			: base(l)
		{
		}

		internal BaseToAddressCollection(System.Collections.IList l, int maxCapacity)
			: base(l, maxCapacity)
		{
		}

		internal BaseToAddressCollection(System.Collections.IList l, object source, string targetFieldName)
			: base(l, source, targetFieldName)
		{
		}
	} // end of class BaseToAddressCollection
} // end of namespace

namespace BrariVan.Core.BOM.Notification
{
	/// <summary>
	/// GenerateDAO(false) marks the class for a data access object without the lighter Info
	/// retrieval methods.
	/// </summary>
	[Serializable()]
	[GenerateDAO(false)]
	public class Template : IEditableObject, IBOMObjectWithId, INotifyPropertyChanged
	{
		/// <summary>
		/// Protected, unlike the private helper of the other classes, so derived classes can reach
		/// it.
		/// </summary>
		protected BrariVan.Utility.Common.EditableObjectHelper _editableObjectHelper;

		public Template()
		{
			_editableObjectHelper = new BrariVan.Utility.Common.EditableObjectHelper(this); ;
		}

		#region Property Backing Fields
		private int _id;
		private string _localizedName;
		private string _name;
		private bool _enableTextMessage;
		private bool _shouldIncludeAttachments;
		private RecipientType _recipientType;
		/// <summary>
		/// Subject, Body and TextMessage start as empty strings rather than null, so a new template
		/// can be read without null checks on its text.
		/// </summary>
		private string _subject = string.Empty;
		private string _body = string.Empty;
		private string _textMessage = string.Empty;
		#endregion

		#region Properties
		/// <summary>
		/// Has a public setter, so code outside the class can assign the identity that Equals
		/// relies on.
		/// </summary>
		public virtual int Id
		{
			get
			{
				return _id;
			}
			set
			{
				_id = value;
			}
		}

		public virtual string Name
		{
			get
			{
				return _name;
			}
			set
			{
				if (!BrariVan.Utility.Common.ValueUtility.AreValuesEqual(value, _name))
				{
					_name = value;
					NotifyPropertyChanged("Name");
				}
			}
		}

		/// <summary>
		/// No setter, so the localized name changes only through code that writes the field
		/// directly.
		/// </summary>
		public virtual string LocalizedName
		{
			get
			{
				return _localizedName;
			}
		}

		public virtual RecipientType RecipientType
		{
			get
			{
				return _recipientType;
			}
			set
			{
				if (!BrariVan.Utility.Common.ValueUtility.AreValuesEqual(value, _recipientType))
				{
					_recipientType = value;
					NotifyPropertyChanged("RecipientType");
				}
			}
		}

		public virtual string Subject
		{
			get
			{
				return _subject;
			}
			set
			{
				if (!BrariVan.Utility.Common.ValueUtility.AreValuesEqual(value, _subject))
				{
					_subject = value;
					NotifyPropertyChanged("Subject");
				}
			}
		}

		public virtual string Body
		{
			get
			{
				return _body;
			}
			set
			{
				if (!BrariVan.Utility.Common.ValueUtility.AreValuesEqual(value, _body))
				{
					_body = value;
					NotifyPropertyChanged("Body");
				}
			}
		}

		public string TextMessage
		{
			get
			{
				return _textMessage;
			}
			set
			{
				if (!BrariVan.Utility.Common.ValueUtility.AreValuesEqual(value, _textMessage))
				{
					_textMessage = value;
					NotifyPropertyChanged("TextMessage");
				}
			}
		}

		public bool EnableTextMessage
		{
			get
			{
				return _enableTextMessage;
			}
			set
			{
				if (!BrariVan.Utility.Common.ValueUtility.AreValuesEqual(value, _enableTextMessage))
				{
					_enableTextMessage = value;
					NotifyPropertyChanged("EnableTextMessage");
				}
			}
		}

		public virtual bool ShouldIncludeAttachments
		{
			get
			{
				return _shouldIncludeAttachments;
			}
			set
			{
				if (!BrariVan.Utility.Common.ValueUtility.AreValuesEqual(value, _shouldIncludeAttachments))
				{
					_shouldIncludeAttachments = value;
					NotifyPropertyChanged("ShouldIncludeAttachments");
				}
			}
		}
		#endregion

		#region EditableObject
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

		#region Standard Object Functions
		public override bool Equals(object obj)
		{
			if (obj == null || !(obj is Template))
				return false;

			// An Id of 0 on either side makes the comparison fall back to Name: a template with Id
			// 0 named "A" equals one with Id 5 named "A", while two templates with Ids 3 and 5
			// differ even if their names match.
			if (Id == 0 || ((Template)obj).Id == 0)
				return this.Name == ((Template)obj).Name;

			return this.Id.Equals(((Template)obj).Id);
		}

		/// <summary>
		/// Returns the same value for every instance, since Equals may match by Id or by Name.
		/// </summary>
		public override int GetHashCode()
		{
			return 0;
		}

		public override string ToString()
		{
			// Like QueuedMessage, the text holds only the Id.
			return "Template:" + Id;
		}
		#endregion

		#region Notification Event
		[field: NonSerialized()]
		public event PropertyChangedEventHandler PropertyChanged;
		private void NotifyPropertyChanged(string eventInformation)
		{
			if (PropertyChanged != null)
				PropertyChanged(this, new PropertyChangedEventArgs(eventInformation));
		}
		#endregion

	}// end of class Template

} // end of namespace

namespace BrariVan.Core.BOM
{
	/// <summary>
	/// This attribute is used to generate a Data Access Object (DAO) for a BOM class.  Specify true if you want the DAO to have methods to get
	/// lighweight info versions of the BOM object.  If you do, also create a class suffixed with 'Info' that will be used as the return
	/// value of the methods.  The class can be empty, and will most likely be just some derived class that is used for easy databinding with
	/// only certain properties available.  If you use a different name for the Info object, create a property, named _infoMappingFileName
	///  in the DAO's auto partial file, that returns the name of the Info class.
	/// </summary>
	[Serializable()]
	[AttributeUsage(AttributeTargets.Class | AttributeTargets.Enum | AttributeTargets.Property)]
	[XmlTypeAttribute(Namespace = "http://tempuri.org/")]
	public class GenerateDAOAttribute : Attribute
	{
		/// <summary>
		/// Hold the constructor arguments; both properties also have setters, so named arguments on
		/// the attribute can override them.
		/// </summary>
		private bool _generateInfoMethods;
		private string _mappingFileName;

		public GenerateDAOAttribute(bool generateInfoMethods)
		{
			_generateInfoMethods = generateInfoMethods;
		}

		/// <summary>
		/// If you use the constructor that accepts both a bool and a string, to specify a different mapping file name, you must also use the
		/// constructor that accepts just a bool if you don't want to specificy a different mapping file name but still want to set GenerateDAOAttribute.GenerateInfoMethods
		/// to true
		/// </summary>
		/// <param name="generateInfoMethods"></param>
		/// <param name="mappingFileName"></param>
		public GenerateDAOAttribute(bool generateInfoMethods, string mappingFileName)
		{
			_generateInfoMethods = generateInfoMethods;
			_mappingFileName = mappingFileName;
		}

		/// <summary>
		/// Read through the attribute instance placed on a BOM class, as in GenerateDAO(true) on
		/// KnowledgeBaseType.
		/// </summary>
		public bool GenerateInfoMethods
		{
			get
			{
				return _generateInfoMethods;
			}
			set
			{
				_generateInfoMethods = value;
			}
		}

		public string MappingFileName
		{
			get
			{
				return _mappingFileName;
			}
			set
			{
				_mappingFileName = value;
			}
		}
	}
} // end of namespace

namespace BrariVan.Core.BOM
{ //BOM Class Header
	/// <summary>
	/// Adds a contact method type to a MappedFieldHelper, so the container field is read and
	/// written through the inherited Value.
	/// </summary>
	[Serializable()]
	public class ContactMethod : MappedFieldHelper, IDisposable
	{
		private ContactMethodType _type;

		#region Constructors
		internal ContactMethod(object container, string fieldName, ContactMethodType type)
			: base(container, fieldName)
		{
			// The constructor is internal, so only code in this assembly, such as EmailContact and
			// FaxContact, creates these.
			_type = type;
		}
		#endregion

		#region Public Properties
		public ContactMethodType Type
		{
			get
			{
				return _type;
			}
			set
			{
				_type = value;
			}
		}
		#endregion

		#region Interface Implementation
		/// <summary>
		/// The explicit IDisposable implementation calls the Dispose member inherited from
		/// MappedFieldHelper, since an explicit interface member cannot be called by its simple
		/// name.
		/// </summary>
		void IDisposable.Dispose()
		{
			Dispose();
		}
		#endregion
	}// end of class ContactMethod
} // end of namespace

namespace BrariVan.Core.BOM
{ //BOM Class Header
	/// <summary>
	/// The email address lives in a field of the container object, reached through a ContactMethod
	/// typed as EmailAddress.
	/// </summary>
	[Serializable()]
	public class EmailContact : INotifyPropertyChanged, IDisposable
	{
		private ContactMethod _address;

		#region Constructors
		public EmailContact(object container)
		{
			// Without a field name, the container must declare a field named "_emailAddress".
			_address = new ContactMethod(container, "_emailAddress", ContactMethodType.EmailAddress);
		}

		/// <summary>
		/// Lets a container that keeps its address in a field with a different name use the same
		/// wrapper.
		/// </summary>
		public EmailContact(object container, string emailAddressFieldName)
		{
			_address = new ContactMethod(container, emailAddressFieldName, ContactMethodType.EmailAddress);
		}
		#endregion

		#region Public Properties
		public string Address
		{
			get
			{
				return (string)_address.Value;
			}
			set
			{
				// A setter call with the address already stored raises no PropertyChanged.
				if (!BrariVan.Utility.Common.ValueUtility.AreValuesEqual(value, _address.Value))
				{
					_address.Value = value;
					NotifyPropertyChanged("Address");
				}
			}
		}
		#endregion

		#region Notification Event
		[field: NonSerialized()]
		public event PropertyChangedEventHandler PropertyChanged;
		private void NotifyPropertyChanged(string eventInformation)
		{
			if (PropertyChanged != null)
				PropertyChanged(this, new PropertyChangedEventArgs(eventInformation));
		}
		#endregion

		#region IDisposable implementation
		/// <summary>
		/// Setting the field to null after disposing makes a second Dispose call do nothing, but
		/// any later use of Address then dereferences null.
		/// </summary>
		public void Dispose()
		{
			if (_address != null)
			{
				_address.Dispose();
				_address = null;
			}
		}
		#endregion

	}// end of class EmailContact
} // end of namespace

namespace BrariVan.Core.BOM
{ //BOM Class Header
	/// <summary>
	/// Same design as EmailContact, with the number kept in a container field through a
	/// ContactMethod typed as Fax.
	/// </summary>
	[Serializable()]
	public class FaxContact : INotifyPropertyChanged, IDisposable
	{
		private ContactMethod _number;

		#region Constructors
		public FaxContact(object container)
		{
			// Without a field name, the container must declare a field named "_fax".
			_number = new ContactMethod(container, "_fax", ContactMethodType.Fax);
		}

		public FaxContact(object container, string numberFieldName)
		{
			_number = new ContactMethod(container, numberFieldName, ContactMethodType.Fax);
		}
		#endregion

		#region Public Properties
		public string Number
		{
			get
			{
				return (string)_number.Value;
			}
			set
			{
				if (!BrariVan.Utility.Common.ValueUtility.AreValuesEqual(value, _number.Value))
				{
					_number.Value = value;
					NotifyPropertyChanged("Number");
				}
			}
		}
		#endregion

		#region Notification Event
		[field: NonSerialized()]
		public event PropertyChangedEventHandler PropertyChanged;
		private void NotifyPropertyChanged(string eventInformation)
		{
			if (PropertyChanged != null)
				PropertyChanged(this, new PropertyChangedEventArgs(eventInformation));
		}
		#endregion

		#region IDisposable implementation
		/// <summary>
		/// As in EmailContact, a repeated Dispose is skipped by the null check.
		/// </summary>
		public void Dispose()
		{
			if (_number != null)
			{
				_number.Dispose();
				_number = null;
			}
		}
		#endregion
	}// end of class FaxContact
} // end of namespace

namespace BrariVan.Core.BOM.HelpDesk
{ //BOM Class Header

	// documentation attributes
	[Serializable()]
	[GenerateDAO(true)]
	public class KnowledgeBaseType : BrariVan.Core.DataAccess.LockablePersistentObject, INotifyPropertyChanged, IEditableObject, IBOMObjectWithId
	{
		/// <summary>
		/// Forwarded to by BeginEdit, CancelEdit and EndEdit; created in the constructor.
		/// </summary>
		private BrariVan.Utility.Common.EditableObjectHelper _editableObjectHelper;

		// code to handle editable object details
		public KnowledgeBaseType()
		{
			_editableObjectHelper = new BrariVan.Utility.Common.EditableObjectHelper(this); ;
		}

		#region Backing Fields
		/// <summary>
		/// LinkedHashSet keeps child types in insertion order and allows no duplicates; it is the
		/// source the KnowledgeBaseTypes collection is built from.
		/// </summary>
		private System.Collections.Generic.ISet<KnowledgeBaseType> _knowledgeBaseTypes = new Iesi.Collections.Generic.LinkedHashSet<KnowledgeBaseType>();

		private int _id;
		private string _name;
		private Nullable<int> _nestingLevel;
		/// <summary>
		/// Stored as a nullable double rather than a DateTime; the setter stores whatever number it
		/// is given.
		/// </summary>
		private Nullable<double> _lastUpdated;

		// child collections
		private KnowledgeBaseTypeCollection _knowledgeBaseTypesCollection;


		// parent field references
		private KnowledgeBaseType _parent;
		#endregion

		#region Properties
		/// <summary>
		/// Getter only, so Id and the parent link are set only by code that writes the fields
		/// directly.
		/// </summary>
		public virtual int Id
		{
			get
			{
				return _id;
			}
		}

		public virtual string Name
		{
			get
			{
				return _name;
			}
			set
			{
				if (!BrariVan.Utility.Common.ValueUtility.AreValuesEqual(value, _name))
				{
					_name = value;
					NotifyPropertyChanged("Name");
				}
			}
		}

		/// <summary>
		/// Has no setter; the child collection is given the field name "_parent", the field behind
		/// this property.
		/// </summary>
		public virtual KnowledgeBaseType Parent
		{
			get
			{
				return _parent;
			}
		}

		public virtual Nullable<int> NestingLevel
		{
			get
			{
				return _nestingLevel;
			}
			set
			{
				if (!BrariVan.Utility.Common.ValueUtility.AreValuesEqual(value, _nestingLevel))
				{
					_nestingLevel = value;
					NotifyPropertyChanged("NestingLevel");
				}
			}
		}

		public virtual Nullable<double> LastUpdated
		{
			get
			{
				return _lastUpdated;
			}
			set
			{
				if (!BrariVan.Utility.Common.ValueUtility.AreValuesEqual(value, _lastUpdated))
				{
					_lastUpdated = value;
					NotifyPropertyChanged("LastUpdated");
				}
			}
		}
		#endregion

		#region Child Collections
		public virtual KnowledgeBaseTypeCollection KnowledgeBaseTypes
		{
			get
			{
				if (_knowledgeBaseTypesCollection == null)
				{
					// Built once, on first access, from a list that ToList copies from the child
					// set; this type is passed as the source and "_parent" as the target field
					// name.
					_knowledgeBaseTypesCollection = new KnowledgeBaseTypeCollection(_knowledgeBaseTypes.Cast<KnowledgeBaseType>().ToList(), this, "_parent");
				}

				return _knowledgeBaseTypesCollection;
			}
		}
		#endregion

		#region Standard Object Functions
		#region ToString
		public override string ToString()
		{
			return "KnowledgeBaseType:" + Id;
		}
		#endregion
		#endregion

		#region Editable Object Functions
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

		#region Notification Event
		[field: NonSerialized()]
		public event PropertyChangedEventHandler PropertyChanged;
		private void NotifyPropertyChanged(string eventInformation)
		{
			if (PropertyChanged != null)
				PropertyChanged(this, new PropertyChangedEventArgs(eventInformation));
		}
		#endregion

	}// end of class KnowledgeBaseType

	//////////////// Section B

	[Serializable()]
	public class KnowledgeBaseTypeCollection : BindingCollection<KnowledgeBaseType>
	{
		public KnowledgeBaseTypeCollection()
			: base()
		{
		}

		public KnowledgeBaseTypeCollection(System.Collections.IList l)
			: base(new BaseKnowledgeBaseTypeCollection(l))
		{
		}

		public KnowledgeBaseTypeCollection(System.Collections.IList l, int maxCapacity)
			: base(new BaseKnowledgeBaseTypeCollection(l, maxCapacity))
		{
		}

		/// <summary>
		/// The source object and target field name go to BaseKnowledgeBaseTypeCollection, which
		/// passes them unchanged to BOMCollection.
		/// </summary>
		public KnowledgeBaseTypeCollection(System.Collections.IList l, object source, string targetFieldName)
			: base(new BaseKnowledgeBaseTypeCollection(l, source, targetFieldName))
		{
		}

	} // end of class KnowledgeBaseTypeCollection

	///////////////  Section C

	[Serializable()]
	internal class BaseKnowledgeBaseTypeCollection : BOMCollection<KnowledgeBaseType>
	{
		internal BaseKnowledgeBaseTypeCollection()
			: base()
		{
		}

		internal BaseKnowledgeBaseTypeCollection(System.Collections.IList l)
			: base(l)
		{
		}

		internal BaseKnowledgeBaseTypeCollection(System.Collections.IList l, int maxCapacity)
			: base(l, maxCapacity)
		{
		}

		/// <summary>
		/// Same forwarding pattern as the other Base collections, for KnowledgeBaseType items.
		/// </summary>
		internal BaseKnowledgeBaseTypeCollection(System.Collections.IList l, object source, string targetFieldName)
			: base(l, source, targetFieldName)
		{
		}
	} // end of class BaseKnowledgeBaseTypeCollection

	////////////////////////////
} // end of namespace
