/*
 * Holds one program association record: an id, creation and modification stamps, the name of the
 * last modifier, a linked software title and a ProgramRelationship value. Each public setter
 * compares the incoming value with the stored field and, only when it differs, stores it and
 * raises PropertyChanged through NotifyPropertyChanged. Date setters route the value through a
 * DataAccess instance from DataAccessFactory before storing it, and date getters convert it back
 * with ToLocalTime. BeginEdit, CancelEdit and EndEdit pass straight to the EditableObjectHelper
 * built in the constructor.
 */
using System;
using System.Collections.Generic;

using System.ComponentModel;

using BrariVan.Utility.Common;
using BrariVan.Core.BOM.Administration;
using BrariVan.Core.DataAccess;


namespace BrariVan.Core.BOM.SoftwareLicensing
{
	[Serializable]
	[GenerateDAO(true)]
    public class AssociatedProgram :
		 IEditableObject, IBOMObjectWithId, INotifyPropertyChanged
	{
		#region Constructors

        public AssociatedProgram()
        {
			_editableObjectHelper = new EditableObjectHelper(this);
        }

		#endregion // Constructors


        #region Fields (Private)

		private EditableObjectHelper _editableObjectHelper = null;
		private int _id = 0;
		private DateTime _createdDate;
		private DateTime _lastModifiedDate;
		private string _lastModifiedBy = null;
		private SoftwareTitle _title = null;
		private ProgramRelationship _programRelationship;

        #endregion // Fields

		#region Properties (Private)
		

		#region _editableObjectHelper Support

		/// <summary>
		/// Marked NonSerialized so subscribers are not written out with the object; a deserialized
		/// copy starts with a null list, which is why NotifyPropertyChanged checks for null.
		/// </summary>
		[NonSerialized]
			private System.ComponentModel.PropertyChangedEventHandler PropertyChangedEvent;
		/// <summary>
		/// <see cref="INotifyPropertyChanged.PropertyChanged"/>
		/// </summary>
		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged
		{
			add { PropertyChangedEvent = (System.ComponentModel.PropertyChangedEventHandler)System.Delegate.Combine(PropertyChangedEvent, value); }
			remove { PropertyChangedEvent = (System.ComponentModel.PropertyChangedEventHandler)System.Delegate.Remove(PropertyChangedEvent, value); }
		}

		#endregion // _editableObjectHelper Support



		#endregion // Properties


        #region Properties (Public)

        /// <summary>
        /// No setter exists in this class, so a newly constructed instance reports 0.
        /// </summary>
        public virtual int Id
        {
            get { return _id; }
        }

        public DateTime CreatedDate
        {
			get { return _createdDate.ToLocalTime(); }
			set
			{
				// The check is made against the stored field, and an equal value raises no event.
				// The DataAccess instance is disposed as soon as the using block ends.
				if (!ValueUtility.AreValuesEqual(value, this._createdDate))
				{
					using (BrariVan.Core.DataAccess.DataAccess dataAccess = DataAccessFactory.GetInstance())
						this._createdDate = dataAccess.ToStoredDateTime(value);
                    NotifyPropertyChanged("CreatedDate");
				}
			}
        }

        public DateTime LastModifiedDate
        {
			// ToLocalTime treats a value of unspecified kind as UTC and leaves a value of local
			// kind unchanged.
			get { return _lastModifiedDate.ToLocalTime(); }
			set
			{
				if (!ValueUtility.AreValuesEqual(value, this._lastModifiedDate))
				{
					using (BrariVan.Core.DataAccess.DataAccess dataAccess = DataAccessFactory.GetInstance())
						this._lastModifiedDate = dataAccess.ToStoredDateTime(value);
                    NotifyPropertyChanged("LastModifiedDate");
				}
			}
        }

        /// <summary>
        /// Only the technician's name is kept. Each read builds a new TechnicianInfo from it, so
        /// two reads return distinct instances that share a name.
        /// </summary>
        public virtual TechnicianInfo LastModifiedBy
        {
			get
			{
				// return null if _lastModifiedBy was never set.
				if(string.IsNullOrEmpty(this._lastModifiedBy))
					return null;
				
				return new TechnicianInfo(this._lastModifiedBy);
			}
			set
			{
				// Null and empty both count as unset, so clearing an already empty name returns
				// early without an event.
				if(value == null)
				{
					// don't do anything if nothing is changing.
					if(string.IsNullOrEmpty(this._lastModifiedBy))
						return;
					
					// we are setting _lastModifiedBy to null.
					this._lastModifiedBy = null;
					NotifyPropertyChanged("LastModifiedBy");
					
					// done.
					return;
				}
				
				// nothing changes.
				if(ValueUtility.AreValuesEqual(value.Name, this._lastModifiedBy))
					return;

				// we have a new value.
				this._lastModifiedBy = value.Name;
                // A TechnicianInfo whose Name matches the stored string has already returned
                // above, so only a different name reaches this point and raises the event.
                NotifyPropertyChanged("LastModifiedBy");
			}
        }

		public int SoftwareTitleId
		{
			// Returns 0 when no title is linked; otherwise it returns the title's own Id.
			get { return (this._title == null) ? 0 : this._title.Id; }
		}

		public ProgramRelationship ProgramRelationship
		{
			get { return this._programRelationship; }
			set
			{
				if (!ValueUtility.AreValuesEqual(value, this._programRelationship))
				{
					this._programRelationship = value;
                    NotifyPropertyChanged("ProgramRelationship");
				}
			}
		}

		protected virtual SoftwareTitle Title
		{
            get { return _title; }
		}

        #endregion // Properties


		#region Methods (Private)

		/// <summary>
		/// Handlers run synchronously on the caller's thread, with this object as sender and the
		/// property name as the argument.
		/// </summary>
		private void NotifyPropertyChanged(String eventInformation)
        {
            if (PropertyChangedEvent != null) PropertyChangedEvent(this, new System.ComponentModel.PropertyChangedEventArgs(eventInformation));
        }

		#endregion // Methods

        
        #region Methods (Public)

		/// <summary>
		/// A new instance renders as "AssociatedProgram:0".
		/// </summary>
		public override string ToString()
		{
			return "AssociatedProgram:" + this.Id;
		}

		#region _editableObjectHelper Support

		/// <summary>
		/// Each of the three edit methods only forwards to the helper created in the constructor,
		/// so the editing behaviour lives there.
		/// </summary>
		public void BeginEdit()
		{
			this._editableObjectHelper.BeginEdit();
		}

		public void CancelEdit()
		{
			this._editableObjectHelper.CancelEdit();
		}

		public void EndEdit()
		{
			this._editableObjectHelper.EndEdit();
		}

		#endregion // _editableObjectHelper Support

        #endregion // Methods

	}
}
