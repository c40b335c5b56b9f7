/*
 * Holds a publisher record with an id, a name, a soft-delete flag exposed in inverted form as
 * IsActive, creation and modification stamps, and the last modifier's name. Setters raise
 * PropertyChanged through NotifyPropertyChanged only when the stored value actually changes. Date
 * setters convert the value through a DataAccess instance before storing it. Equality and hashing
 * rest on Id alone, and the edit methods forward to an EditableObjectHelper built in the
 * constructor.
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
    public class Publisher :
		 IEditableObject, IBOMObjectWithId, INotifyPropertyChanged
	{
		#region Constructors

        public Publisher()
        {
			// The creation stamp is written to the field directly, so it skips ToStoredDateTime
			// and raises no event. The getter's ToLocalTime leaves this local-kind value
			// unchanged.
			this._createdDate = DateTime.Now;
			_editableObjectHelper = new EditableObjectHelper(this);
        }

		#endregion // Constructors


        #region Fields (Private)

		private EditableObjectHelper _editableObjectHelper = null;
		private int _id = 0;
		private string _name = null;
		private bool _isDeleted = false;
		private DateTime _createdDate;
		private DateTime _lastModifiedDate;
		private string _lastModifiedBy = null;

        #endregion // Fields

		#region Properties (Private)


		#region _editableObjectHelper Support

		/// <summary>
		/// NonSerialized keeps subscribers out of serialized data, so after deserialization the
		/// field is null until a handler is added.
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

        public virtual int Id
        {
            get { return _id; }
        }

		/// <summary>
		/// Null is an accepted name, and AreValuesEqual keeps a repeated assignment silent.
		/// </summary>
		public string Name
		{
			get
			{
				return this._name;
			}
			set
			{
				if(!ValueUtility.AreValuesEqual(value, this._name))
				{
					this._name = value;
					NotifyPropertyChanged("Name");
				}
			}
		}

        /// <summary>
        /// IsActive is the negation of _isDeleted. For example, with _isDeleted false, setting
        /// IsActive to false compares true with false, sets _isDeleted to true and raises an
        /// IsActive event. Setting it to false again then changes nothing.
        /// </summary>
        public bool IsActive
        {
            get { return !this._isDeleted; }
            set
            {
                if (!ValueUtility.AreValuesEqual(!value, this._isDeleted))
                {
                    this._isDeleted = !value;
                    NotifyPropertyChanged("IsActive");
                }
            }
        }

        public DateTime CreatedDate
        {
			get { return _createdDate.ToLocalTime(); }
			set
			{
				// The conversion runs only after a change is detected, and the DataAccess instance
				// is disposed when the using block ends.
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
        /// Only the technician's name is stored. Null and empty both mean no modifier, and each
        /// read builds a fresh TechnicianInfo.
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
                NotifyPropertyChanged("LastModifiedBy");
			}
        }

		/// <summary>
		/// Exposes, to subclasses only, the raw flag that IsActive inverts.
		/// </summary>
		protected virtual bool IsDeleted
		{
            get { return _isDeleted; }
		}

        #endregion // Properties


		#region Methods (Private)

		private void NotifyPropertyChanged(String eventInformation)
        {
            if (PropertyChangedEvent != null) PropertyChangedEvent(this, new System.ComponentModel.PropertyChangedEventArgs(eventInformation));
        }

		#endregion // Methods

        
        #region Methods (Public)

		public override string ToString()
		{
			return "Publisher:" + this.Id;
		}

		/// <summary>
		/// Two publishers are equal when their Ids match, so any two unsaved instances, both with
		/// Id 0, compare equal whatever their names are.
		/// </summary>
		public override bool Equals(object obj)
		{
			return ((obj != null) && (obj is Publisher) && (this.Id == ((Publisher)obj).Id));
		}

		/// <summary>
		/// Hashing the Id puts equal publishers in the same bucket, which matches Equals.
		/// </summary>
		public override int GetHashCode()
		{
			return this.Id.GetHashCode();
		}

		#region _editableObjectHelper Support

		/// <summary>
		/// The edit calls only delegate to the helper assigned in the constructor.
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
