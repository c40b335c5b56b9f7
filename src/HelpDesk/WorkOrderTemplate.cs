namespace BrariVan.Core.BOM.HelpDesk
{
	#region using directives

	using System;
    using System.Collections.Generic;
    using System.ComponentModel;

    using BrariVan.Core.BOM.Administration;
    using BrariVan.Core.BOM.Common;
    using BrariVan.Core.DataAccess;

    using DevExpress.Xpo;

    using BrariVan.Utility.Common;

	using NHibernate;
	using Iesi.Collections.Generic;

	#endregion using directives

	/// <summary>
	/// WorkOrderTemplate
	/// </summary>
    [Serializable]
    [GenerateDAO(true, "WorkOrder.hbm.xml")]	
	public class WorkOrderTemplate : WorkOrder, IEditableObject, IClonableBOMObject
	{
        private const string ClosedStatus = "Closed";
        private const string CompletedElapsedTimeSpanMask = "{0}:{1}:{2}";
        private string _templateName;

        /// <summary>
		/// Default constructor
		/// </summary>
		public WorkOrderTemplate()
		{
		}

		/// <summary>
		/// The Primary Key of the WorkOrder
		/// </summary>
		public override int Id
		{
			get { return _id; }
		}

	    /// <summary>
		/// The Status of the WorkOrder
		/// </summary>
		public override WorkOrderStatus Status
		{
            get { return _status; }
            set
            {
                // Setters raise PropertyChanged only when the value differs, so assigning the
                // current value again fires no notification and leaves edit tracking untouched.
                if (!ValueUtility.AreValuesEqual(value, _status))
                {
                    _status = value;
                    NotifyPropertyChanged("Status");
                }
            }
		}

		/// <summary>
		/// The Template Name of the WorkOrder
		/// </summary>
		public virtual string TemplateName
		{
			get { return _templateName; }
			set
			{
                if (!ValueUtility.AreValuesEqual(value, _templateName))
                {
                    _templateName = value;
                    NotifyPropertyChanged("TemplateName");
                }
            }
		}

	    /// <summary>
		/// The Summary of the WorkOrder
		/// </summary>
		public override string Summary
		{
            get { return _summary; }
            set
            {
                if (!ValueUtility.AreValuesEqual(value, _summary))
                {
                    _summary = value;
                    NotifyPropertyChanged("Summary");
                }
            }
		}

		/// <summary>
		/// The Type of the WorkOrder
		/// </summary>
		public override WorkOrderTypeInfo Type
		{
			// Lookup-backed properties store only the name string; each get builds a new
			// WorkOrderTypeInfo, so two reads return distinct instances with the same name.
			get
			{
				// A null or empty stored name both read back as null, so callers never receive an
				// info object with an empty name.
				if (string.IsNullOrEmpty(_type))
				{
					return null;
				}

				return new WorkOrderTypeInfo(_type);
			}
			set
			{
			    // Assigning null clears the stored name and notifies only if a name was set, so
			    // clearing an already empty value raises no event.
			    if (value == null)
			    {
			        if (!string.IsNullOrEmpty(_type))
			        {
			            _type = null;
			            NotifyPropertyChanged("Type");
			        }
			    }
			    else if (!ValueUtility.AreValuesEqual(value.Name, _type))
			    {
			        _type = value.Name;
			        NotifyPropertyChanged("Type");
			    }
			}
		}

		/// <summary>
		/// The SubType of the WorkOrder
		/// </summary>
		public override WorkOrderTypeInfo SubType
		{
			// Same name-only storage as Type: a null or empty stored name reads back as null.
			get
			{
				if (string.IsNullOrEmpty(_subType))
				{
					return null;
				}

				return new WorkOrderTypeInfo(_subType);
			}
			set
			{
			    if (value == null)
			    {
			        if (!string.IsNullOrEmpty(_subType))
			        {
			            _subType = null;
			            NotifyPropertyChanged("SubType");
			        }
			    }
			    else if (!ValueUtility.AreValuesEqual(value.Name, _subType))
			    {
			        _subType = value.Name;
			        NotifyPropertyChanged("SubType");
			    }
			}
		}

		/// <summary>
		/// The Category of the WorkOrder
		/// </summary>
		public override WorkOrderTypeInfo Category
		{
			// Same name-only storage as Type: a null or empty stored name reads back as null.
			get
			{
				if (string.IsNullOrEmpty(_category))
				{
					return null;
				}

				return new WorkOrderTypeInfo(_category);
			}
			set
			{
			    if (value == null)
			    {
			        if (!string.IsNullOrEmpty(_category))
			        {
			            _category = null;
			            NotifyPropertyChanged("Category");
			        }
			    }
			    else if (!ValueUtility.AreValuesEqual(value.Name, _category))
			    {
			        _category = value.Name;
			        NotifyPropertyChanged("Category");
			    }
			}
		}

        /// <summary>
        /// The Dictionary of the WorkOrder's User Defined Fields (UserDefinedFields["xyz"])
        /// </summary>
        public UserDefinedFieldsDictionary UserDefinedFields
        {
            get { return _userDefinedFields; }
        }

        /// <summary>
		/// The Requestor of the WorkOrder
		/// </summary>
		public override Requestor Requestor
		{
		    get
		    {
		        // Created on first read and bound to this template, so the property never returns
		        // null.
		        if (_requestor == null)
		        {
		            _requestor = new Requestor(this);
		        }
		        return _requestor;
		    }
		}

        /// <summary>
        /// The Invoice of the WorkOrder
        /// </summary>
        public override Invoice Invoice
		{
			get
			{
                // A template gets a TemplateInvoice rather than the base invoice type; it is
                // created lazily on first read and cached.
                if (_invoice == null)
                {
                    _invoice = new TemplateInvoice(this);
                }
                return _invoice;
            }
		}

		/// <summary>
		/// The User who last modified the WorkOrder
		/// </summary>
        public override TechnicianInfo LastModifiedBy
		{
		    get
		    {
                // Only the technician name is stored; an empty name reads back as null.
                if (string.IsNullOrEmpty(_lastModifiedBy))
                {
                    return null;
                }

                return new TechnicianInfo(_lastModifiedBy); 
            }
            set
            {
			    if (value == null)
			    {
			        if (!string.IsNullOrEmpty(_lastModifiedBy))
			        {
                        _lastModifiedBy = null;
                        NotifyPropertyChanged("LastModifiedBy");
			        }
			    }
			    else if (!ValueUtility.AreValuesEqual(value.Name, _lastModifiedBy))
			    {
			        _lastModifiedBy = value.Name;
			        NotifyPropertyChanged("LastModifiedBy");
			    }
			}
		}

		/// <summary>
		/// The date the WorkOrder was last modified, stored in UTC, converted to local Datetime
		/// </summary>
		public override DateTime? LastModifiedDate
		{
            // The field holds the stored (UTC) value and every read converts it to local time; a
            // null field reads back as null.
            get
            {
                if (_lastModifiedDate.HasValue && _lastModifiedDate.HasValue)
                {
                    return _lastModifiedDate.Value.ToLocalTime();
                }

                return _lastModifiedDate;
            }
            set
            {
                if (!ValueUtility.AreValuesEqual(value, LastModifiedDate))
                {
                    if (!value.HasValue || !value.HasValue )
                    {
                        _lastModifiedDate = value;
                    }
                    else
                    {
                        // Non-null values go through the data access layer's stored-time
                        // conversion, so the field always holds the persisted representation
                        // rather than the caller's local value.
                        using (DataAccess db = DataAccessFactory.GetInstance())
                        {
                            _lastModifiedDate = db.ToStoredDateTime(DateUtility.ConvertNullableDateTime(value));
                        }
                    }

                    // Notification follows the conversion, so handlers that read the property back
                    // see the converted value.
                    NotifyPropertyChanged("LastModifiedDate");
                }
            }
		}

		/// <summary>
		/// The Priority of the WorkOrder
		/// </summary>
        public override PriorityInfo Priority
		{
            get
            {
                if (string.IsNullOrEmpty(_priority))
                {
                    return null;
                }

                return new PriorityInfo(_priority);
            }
            set
            {
			    if (value == null)
			    {
			        if (!string.IsNullOrEmpty(_priority))
			        {
			            _priority = null;
			            NotifyPropertyChanged("Priority");
			        }
			    }
			    else if (!ValueUtility.AreValuesEqual(value.Name, _priority))
			    {
			        _priority = value.Name;
			        NotifyPropertyChanged("Priority");
			    }
			}
		}

        /// <summary>
		/// Collection of attachments associated with this BOM
		/// </summary>
		public override BaseAttachmentCollection Attachments
		{
			get
			{
				// The attachment list is loaded through the helper before the wrapper is built, so
				// the wrapper sees persisted attachments on first access.
				_helper.LoadCollection("_attachments", this);
				if (_attachmentsCollection == null)
				{
					// The wrapper is created once and reuses the same underlying list; "_parent"
					// names the field on each attachment that is pointed back at this template.
					_attachmentsCollection = new BaseAttachmentCollection(_attachments, (object)this, "_parent");
				}
				return _attachmentsCollection;
			}
		}

        /// <summary>
        /// Shared backing for the typed note views below. The ListChanged handler is attached only
        /// when the wrapper is first created, so it is never subscribed twice.
        /// </summary>
        private WorkOrderNoteCollection WorkOrderNotes
        {
            get
            {
                if (_workOrderNotesCollection == null)
                {
                    _workOrderNotesCollection = new WorkOrderNoteCollection(_workOrderNotes, this, "_parent");
                    _workOrderNotesCollection.ListChanged += _workOrderNotesCollection.OnWorkOrderNotesChanged;
                }
                
                return _workOrderNotesCollection;
            }
        }

		/// <summary>
		/// Facility by which WorkOrderNote objects with a Type of IssueDescription are added to or removed from a WorkOrder
		/// </summary>
		public override IssueDescriptionWorkOrderNoteCollection IssueDescriptionNotes
		{
			get
		    {
                return WorkOrderNotes.IssueDescriptionNotes;
		    }
		}

		/// <summary>
		/// Facility by which WorkOrderNote objects with a Type of Resolution are added to or removed from a WorkOrder
		/// </summary>
		public override ResolutionWorkOrderNoteCollection ResolutionNotes
		{
			get
		    {
                return WorkOrderNotes.ResolutionNotes;
		    }
		}

		/// <summary>
		/// Facility by which WorkOrderNote objects with a Type of Technician are added to or removed from a WorkOrder
		/// </summary>
		public override TechnicianWorkOrderNoteCollection TechnicianNotes
		{
			get
		    {
                return WorkOrderNotes.TechnicianNotes;
		    }
		}

        /// <summary>
        /// Facility by which WorkOrderNote objects with a Type of IssueDescription or Technician are added to or removed from a WorkOrder
        /// </summary>
        public override WorkOrderNoteCollection IssueDescriptionAndTechnicianNotes
        {
            get
            {
                return WorkOrderNotes.IssueDescriptionAndTechnicianNotes;
            }
        }

		/// <summary>
		/// Return a string represenation of this WorkOrder
		/// </summary>
		/// <returns>A string</returns>
        public override string ToString()
        {
			return "WorkOrderTemplate:" + Id.ToString();
		}

		#region IEditableObject implementation

		/// <summary>
		/// Editing is delegated to the shared helper; BeginEdit must precede CancelEdit for the
		/// cancel to have a snapshot to restore.
		/// </summary>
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

		#endregion IEditableObject implementation

        #region IClonableBOMObject implementation
	    /// <summary>
	    /// Clone this WorkOrderTemplate
	    /// </summary>
	    /// <returns>A clone of this WorkOrderTemplate</returns>
	    public virtual object Clone()
	    {
	        // The parameterless overload produces a deep clone that keeps the Id.
	        return Clone(true, false);
	    }

	    /// <summary>
	    /// Clone this WorkOrderTemplate
	    /// </summary>
	    /// <returns>A clone of this WorkOrderTemplate</returns>
	    public virtual object Clone(bool deepClone)
	    {
	        return Clone(deepClone, false);
	    }

	    /// <summary>
	    /// Clone this WorkOrderTemplate
	    /// </summary>
	    /// <param name="deepClone">Clone composition and aggregation via a shallow reference or deep copy</param>
	    /// <param name="clearId"></param>
	    /// <returns>A clone of this WorkOrderTemplate</returns>
	    public override object Clone(bool deepClone, bool clearId)
	    {
	        // GetNewTemplateInstance is virtual, so a subclass such as AssignmentTemplate gets a
	        // clone of its own type from this same method.
	        WorkOrderTemplate workOrderTemplateClone = GetNewTemplateInstance();

	        // With clearId true, the clone keeps the default Id, so it can be saved as a new
	        // record.
	        if (!clearId)
	        {
	            workOrderTemplateClone._id = _id;
	        }
	        // Field values are copied directly, bypassing the setters, so building the clone
	        // raises no PropertyChanged events.
	        workOrderTemplateClone._assignedTechnician = _assignedTechnician;
	        workOrderTemplateClone._category = _category;
	        workOrderTemplateClone._description = _description;
	        workOrderTemplateClone._priority = _priority;
	        workOrderTemplateClone._resolution = _resolution;
            workOrderTemplateClone._status = _status;
	        workOrderTemplateClone._templateName = _templateName;
	        workOrderTemplateClone._subType = _subType;
	        workOrderTemplateClone._summary = _summary;
	        workOrderTemplateClone._type = _type;
	        workOrderTemplateClone._udfDate1 = _udfDate1;
	        workOrderTemplateClone._udfDate2 = _udfDate2;
	        workOrderTemplateClone._udfDate3 = _udfDate3;
	        workOrderTemplateClone._udfDate4 = _udfDate4;
	        workOrderTemplateClone._udfDouble1 = _udfDouble1;
	        workOrderTemplateClone._udfInt1 = _udfInt1;
	        workOrderTemplateClone._udfLookup1 = _udfLookup1;
	        workOrderTemplateClone._udfLookup2 = _udfLookup2;
	        workOrderTemplateClone._taskLookup3 = _taskLookup3;
	        workOrderTemplateClone._taskLookup4 = _taskLookup4;
	        workOrderTemplateClone._taskLookup5 = _taskLookup5;
	        workOrderTemplateClone._taskLookup6 = _taskLookup6;
	        workOrderTemplateClone._taskLookup7 = _taskLookup7;
	        workOrderTemplateClone._taskLookup8 = _taskLookup8;
	        workOrderTemplateClone._udfText1 = _udfText1;
	        workOrderTemplateClone._udfText2 = _udfText2;
	        workOrderTemplateClone._udfText3 = _udfText3;
	        workOrderTemplateClone._udfText4 = _udfText4;
            workOrderTemplateClone._udfText5 = _udfText5;
	        workOrderTemplateClone._udfText6 = _udfText6;
	        workOrderTemplateClone._notificationCcAddress = _notificationCcAddress;
	        workOrderTemplateClone._notificationBccAddress = _notificationBccAddress;
	        // A shallow clone shares the same attachment list and wrapper as the source, so adding
	        // or removing an attachment on either object changes both.
	        if (!deepClone)
	        {
                workOrderTemplateClone._attachments = _attachments;
	            workOrderTemplateClone._attachmentsCollection = _attachmentsCollection;
	        }
	        else if (Attachments != null)
	        {
	            foreach (BaseAttachment attachment in Attachments)
	            {
	                workOrderTemplateClone.Attachments.Add(attachment.Clone(deepClone, clearId) as BaseAttachment);
	            }
	        }

	        return workOrderTemplateClone;
	    }
        #endregion IClonableBOMObject implementation

        /// <summary>
        /// Ensures that creating a base-class instance from a template yields a template.
        /// </summary>
        protected override WorkOrder GetNewInstance()
        {
            return new WorkOrderTemplate();
        }

        protected override WorkOrderTemplate GetNewTemplateInstance()
        {
            return new WorkOrderTemplate();
        }
    }
}
