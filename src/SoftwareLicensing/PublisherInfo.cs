/*
 * Lightweight publisher value with an id, a name and a soft-delete flag shown in inverted form as
 * IsActive. Setters raise PropertyChanged only on a real change. Equality falls back to comparing
 * names when either side is unsaved (Id 0). Cloning copies the three fields into a new instance
 * and can leave the id at 0. The edit methods forward to an EditableObjectHelper created in the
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
    public class PublisherInfo : 
		 IEditableObject, IBOMInfoObjectWithId, IComboBoxObject, IClonableBOMObject
	{
		#region Constructors

        public PublisherInfo()
        {
			_editableObjectHelper = new EditableObjectHelper(this);
        }

		/// <summary>
		/// Chains to the parameterless constructor so the helper exists, then sets the name field
		/// directly, which raises no event.
		/// </summary>
		public PublisherInfo(String name) : this()
		{
			this._name = name;
		}
		#endregion // Constructors


        #region Fields (Private)

		private EditableObjectHelper _editableObjectHelper = null;
		private int _id = 0;
		private string _name = null;
		private bool _isDeleted = false;

        #endregion // Fields

		#region Properties (Private)
		

		#region _editableObjectHelper Support

		/// <summary>
		/// Not serialized, so deserialized copies start without subscribers.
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
        /// Setting IsActive stores its negation in _isDeleted, and the event fires only when that
        /// flag flips.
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
			return "PublisherInfo:" + this.Id;
		}

		/// <summary>
		/// For example, an Id 0 info named "A" equals an Id 7 info named "A", while Id 3 and Id 7
		/// differ even when the names match. Names compare with ordinal string equality, and two
		/// null names are equal.
		/// </summary>
		public override bool Equals(object obj)
		{
			// if either object is uninitialized (Id == 0), use the Name comparison and ignore the Id
			if ((obj != null) && (obj is PublisherInfo))
				if (this.Id == 0 || ((PublisherInfo)obj).Id == 0)
					return (this.Name == ((PublisherInfo)obj).Name);
				else
                    return (this.Id == ((PublisherInfo)obj).Id);
			return false;
		}

		/// <summary>
		/// Equals links names and ids together through mixed saved and unsaved comparisons, so
		/// only a constant hash gives every pair of equal objects the same hash.
		/// </summary>
		public override int GetHashCode()
		{
			return 0;
		}

		#region _editableObjectHelper Support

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

		#region ICloneable Members

		/// <summary>
		/// The parameterless form copies every field, including the id.
		/// </summary>
		public object Clone()
		{

			return Clone(true);
		}

		public object Clone(bool deepClone)
		{
			return Clone(deepClone, false);
		}

		/// <summary>
		/// A clearId of true leaves the copy's id at 0, so under Equals the copy then matches any
		/// info with the same name. The new instance gets its own helper from the constructor and
		/// has no PropertyChanged subscribers.
		/// </summary>
		public object Clone(bool deepClone, bool clearId)
		{

			PublisherInfo info = new PublisherInfo();
			
			if(!clearId)
				info._id = _id;

			info._name = _name;
			info._isDeleted = _isDeleted;
			
			return info;
		}

		#endregion

	}
}
