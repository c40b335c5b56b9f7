using System;
using System.Collections;
using System.ComponentModel;
using BrariVan.Core.BOM.Administration;
using BrariVan.Core.BOM.Common;
using BrariVan.Utility.Common;

namespace BrariVan.Core.BOM.HelpDesk
{
	/// <summary>
    /// Represents a service level agreement which can specify performance expectations for different types of work.
	/// </summary>
    [Serializable, GenerateDAO(true)]
    public class ServiceLevelAgreement : IEditableObject
	{
        private EditableObjectHelper _editableObjectHelper;

		private int _id;
		private string _identifier;
		private string _identifierName;
		private string _summary;
		private string _terms;
		/// <summary>
		/// Wrapper over _workOrderLifecyclePolicies, built lazily by the property getter so that it
		/// always wraps the current backing list.
		/// </summary>
		private WorkOrderLifecyclePolicyCollection _workOrderLifecyclePoliciesCollection;
        private BaseAttachmentCollection _attachmentsCollection;

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        private IList _workOrderLifecyclePolicies = new ArrayList();
        private IList _attachments = new ArrayList();

		/// <summary>
        /// Creates a new ServiceLevelAgreement.
		/// </summary>
        public ServiceLevelAgreement()
		{
			_editableObjectHelper = new EditableObjectHelper(this);
		}

		#region Property Accessors
		/// <summary>
        /// Database assigned SLA id number.
		/// </summary>
		public virtual int Id
		{
			// Read-only here; a value other than 0 can only come from outside this class, so new
			// agreements stay at 0.
			get { return _id; }
		}

		/// <summary>
        /// Identifying number for the SLA. Cannot change since work orders may reference it.
		/// </summary>
		public virtual string Identifier 
		{
			get { return _identifier; }
			set
			{
				if(!ValueUtility.AreValuesEqual(value, _identifier))
				{
					_identifier = value;
					NotifyPropertyChanged("Identifier");
				}
			}
		}

		/// <summary>
		/// SLA name.
		/// </summary>
		public virtual string IdentifierName 
		{
			get { return _identifierName; }
			set
			{
				if(!ValueUtility.AreValuesEqual(value, _identifierName))
				{
					_identifierName = value;
					NotifyPropertyChanged("IdentifierName");
				}
			}
		}

		/// <summary>
        /// Summary of the service level conditions of the SLA.
		/// </summary>
		public virtual string Summary 
		{
			get { return _summary; }
			set
			{
				if(!ValueUtility.AreValuesEqual(value, _summary))
				{
					_summary = value;
					NotifyPropertyChanged("Summary");
				}
			}
		}

		/// <summary>
        /// Detailed terms expanding on the SLA summary.
		/// </summary>
		public virtual string Terms 
		{
			get { return _terms; }
			set
			{
				if(!ValueUtility.AreValuesEqual(value, _terms))
				{
					_terms = value;
					NotifyPropertyChanged("Terms");
				}
			}
		}

		/// <summary>
        /// Lifecycle policies for work orders by type.
		/// </summary>
		public virtual WorkOrderLifecyclePolicyCollection WorkOrderLifecyclePolicies
		{
			get
			{
				if(null == _workOrderLifecyclePoliciesCollection)
				{
					// The field name is the back-reference set on each policy so that it points at
					// this agreement.
					_workOrderLifecyclePoliciesCollection = new WorkOrderLifecyclePolicyCollection(_workOrderLifecyclePolicies, this, "_serviceLevelAgreement" );
				}

				return _workOrderLifecyclePoliciesCollection;
			}
		}

		/// <summary>
		/// Files related to this service level agreement.
		/// </summary>
		public virtual BaseAttachmentCollection Attachments
		{
			get
			{
				if(null == _attachmentsCollection)
				{
					// Attachments get this agreement written into their "_parent" field when
					// added.
					_attachmentsCollection = new BaseAttachmentCollection( _attachments, this, "_parent" );
				}
				return _attachmentsCollection;
			}
		}
		#endregion

		#region Comparator Overrides
		/// <summary>
		/// Outputs a string representation of the object.
		/// </summary>
		/// <returns>Returns a string representation of the object.</returns>
		public override string ToString()
		{
			return "ServiceLevelAgreement:" + Id;
		}
		#endregion

		#region IEditableObject Members And Related Functionality
        /// <summary>
        /// Begins an edit on an object.
        /// </summary>
        public void BeginEdit()
        {
            _editableObjectHelper.BeginEdit();
        }

        /// <summary>
        /// Discards changes since the last <see cref="IEditableObject.BeginEdit">BeginEdit</see> call.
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

		#region Equality Members and Related Functionality
		// If the Equals( object obj ) method is overridden, a GetHashCode() method must be provided
		/// <summary>
		/// Determines if an object and the current object are equal.
		/// If Equals is overridden, GetHashCode must also be overridden.
		/// </summary>
		/// <param name="obj">The object to which the current object is being compared to</param>
		public override bool Equals(object obj)
		{
			// Unsaved agreements (Id 0) compare by IdentifierName, saved ones by Id.
			if( null != obj && obj is ServiceLevelAgreement )
			{
                if (Id == 0 || ((ServiceLevelAgreement)obj).Id == 0)
				{
					return ( IdentifierName == ((ServiceLevelAgreement)obj).IdentifierName );
				}
				else
				{
					return ( Id == ((ServiceLevelAgreement)obj).Id );
				}
			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// Hash Code must be overridden since the Equals operator was overridden.
		/// </summary>
		/// <returns>Recommended hash code value.</returns>
		public override int GetHashCode()
		{
			// Equals may match by Id or by IdentifierName, so every agreement shares one hash.
			return 0;
		}
        #endregion

        private void NotifyPropertyChanged( string eventInformation )
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(eventInformation));
        }
    }
}
