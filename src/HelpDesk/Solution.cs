using System;
using System.Collections;
using System.ComponentModel;
using BrariVan.Core.BOM.Common;
using BrariVan.Core.DataAccess;
using BrariVan.Utility.Common;

namespace BrariVan.Core.BOM.HelpDesk
{
	/// <summary>
	/// Represents a solution to a problem.
	/// </summary>
    [Serializable, GenerateDAO(true)]
	public class Solution : LockableLazyPersistentObject, IEditableObject
	{
        /// <summary>
        /// Loads lazily mapped collections on first access; Attachments calls it before wrapping
        /// the list.
        /// </summary>
        protected LazyLoaderHelper _helper;
        private EditableObjectHelper _editableObjectHelper;
		private int _id;

		private string _summary;
		private string _description;
		private DateTime _lastUpdatedDate;
		private KnowledgeBaseType _knowledgeBaseType;
		private SolutionStateType _state;
		private BaseAttachmentCollection _attachmentsCollection;

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        private IList _attachments = new ArrayList();

		#region Constructors
		/// <summary>
		/// Creates a new Solution.
		/// </summary>
		public Solution()
		{
            _editableObjectHelper = new EditableObjectHelper(this);
            _helper = new LazyLoaderHelper(this);
		}
		#endregion

		#region Property Accessors
		/// <summary>
		/// Database assigned solution id number.
		/// </summary>
		public virtual int Id
		{
			get { return _id; }
		}

        /// <summary>
		/// The solution summary.
		/// </summary>
		public virtual string Summary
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
		/// The solution detail.
		/// </summary>
		public virtual string Description
		{
			get { return _description; }
			set
			{
				if (!ValueUtility.AreValuesEqual(value, _description))
				{
					// An empty description is stored as null, so "" and null read back the same.
					_description = value == string.Empty ? null : value;
					NotifyPropertyChanged("Description");
				}
			}
		}

        /// <summary>
		/// The knowledge base type.
		/// </summary>
		public virtual KnowledgeBaseType KnowledgeBaseType
		{
			get { return _knowledgeBaseType; }
			set
			{
				if (!ValueUtility.AreValuesEqual(value, _knowledgeBaseType))
				{
					_knowledgeBaseType = value;
					NotifyPropertyChanged("KnowledgeBaseType");
				}
			}
		}

        /// <summary>
		/// When the solution was last updated.
		/// </summary>
		public virtual DateTime LastUpdatedDate
		{
			get 
				{
					// Stored in the form the database expects and converted to local time on every
					// read.
					return _lastUpdatedDate.ToLocalTime();
				}
			set
			{
				if (!ValueUtility.AreValuesEqual(value, LastUpdatedDate))
				{
                    // Opens a data access instance only to convert the value into stored form; it
                    // is disposed right after.
                    using (DataAccess.DataAccess db = DataAccessFactory.GetInstance())
                    {
                        _lastUpdatedDate = db.ToStoredDateTime(DateUtility.ConvertNullableDateTime(value));
                    }
					NotifyPropertyChanged("LastUpdatedDate");
				}
			}
		}

        /// <summary>
		/// Attachments for the solution.
		/// </summary>
		public virtual BaseAttachmentCollection  Attachments
		{
			get
			{
                // Must run before the wrapper is built so that it wraps the loaded list rather
                // than an unloaded one.
                _helper.LoadCollection("_attachments", this);
				if (_attachmentsCollection == null)
				{
					_attachmentsCollection = new BaseAttachmentCollection(_attachments, this, "_parent");
				}
				return _attachmentsCollection;
			}
		}

        /// <summary>
		/// Solution privacy state.
		/// </summary>
		public virtual SolutionStateType State
		{
			get { return _state; }
			set
			{
				if (!ValueUtility.AreValuesEqual(value, _state))
				{
					_state = value;
					NotifyPropertyChanged("State");
				}
			}
		}
		#endregion

		#region Other public methods
		/// <summary>
		/// Used by BOM Clients to specify if the Solution is private or not. If the private flag is true the State of 
		/// the solution will be set to private
		/// </summary>
		public bool IsPrivate
		{
			// Any state other than Private reads as not private; setting false forces Public.
			get { return State == SolutionStateType.Private; }
			set
			{
				if(value)
				{
					State = SolutionStateType.Private;
				}
				else
				{
					State = SolutionStateType.Public;
				}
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
			return "Solution:" + Id;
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

        private void NotifyPropertyChanged(string eventInformation )
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(eventInformation));
        }
	}
}
