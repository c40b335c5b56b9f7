using System;
using System.Collections.Generic;
using System.ComponentModel;

using BrariVan.Utility.Common;

namespace BrariVan.Core.BOM.ChangeManagement
{
    /// <summary>
    /// Represents a decision note category in BrariVan.
    /// </summary>
    [GenerateDAO(true)]
    public class DecisionNoteCategory:IClonableBOMObject, IEditableObject

    {
        #region Properties

        #region Public Properties
        /// <summary>
        /// Gets the decision note category id.
        /// </summary>
        public virtual int Id
        {
            // Id has no setter, so the value is only assigned internally, for example by Clone
            // when the id is kept.
            get { return _id; }
        }

        /// <summary>
        /// Gets the decision note category name.
        /// </summary>
        public String Name
        {
            get 
            {
                return _name; 
            }
            set
            {
                // The field is assigned and PropertyChanged is raised only when the value really
                // differs, so setting an equal name raises no event.
                if(!ValueUtility.AreValuesEqual(value,_name))
                {
                    _name=value;
                    NotifyPropertyChanged("Name");
                }
            }
        }
        /// <summary>
        /// Gets the decision note localized category name.
        /// </summary>
        public String LocalizedName
        {
            get
            {
                return _localizedName;
            }
            set
            {
                // LocalizedName raises no PropertyChanged, unlike Name, so listeners are not told
                // when the localized text changes.
                if(!ValueUtility.AreValuesEqual(value,_localizedName))
                {
                    _localizedName=value;
                }
            }
        }
        #endregion

        #region Local Fields
        #region Private Fields
        /// <summary>
        /// Handlers are marked NonSerialized so that subscribers are not serialized along with the
        /// category.
        /// </summary>
        [NonSerialized]
        private PropertyChangedEventHandler _propertyChangedEvent;

        private EditableObjectHelper	_editableObjectHelper;

        // Properties
        private int _id;
        // The decision note category name.
        private String _name;
        // The decision note category localized name.
        private String _localizedName;
        #endregion
        #endregion

        #endregion
        #region Members

        #region Public Members
        #region Constructors
        /// <summary>
        /// Initializes a new instance of the <see cref="DecisionNoteCategory"/> class.
        /// </summary>
		public DecisionNoteCategory()
        {
            // The helper is created once per instance, and BeginEdit, CancelEdit and EndEdit all
            // rely on it being present.
            _editableObjectHelper=new EditableObjectHelper(this);
        }

        #endregion
        #region Methods
        #region Overridden Methods
        /// <summary>
        /// Returns the decision note category id presented as a string.
        /// </summary>
        /// <returns>Decision note category information presented as a string.</returns>
        public override string ToString()
        {
            // The text holds only the type name and the id, for example "DecisionNoteCategory:5"
            // for id 5.
            return "DecisionNoteCategory:" + Id;
        }
        #endregion
        #endregion
        #endregion
        #endregion

        #region INotifyPropertyChanged Events
        /// <summary>
        /// Occurs when an attribute value has changed.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                // The add accessor uses a lock-free compare-and-swap loop: it builds the combined
                // delegate from a snapshot and retries if another thread changed the field in the
                // meantime.
                PropertyChangedEventHandler propertyChanged = _propertyChangedEvent;
                PropertyChangedEventHandler newPropertyChanged, lostPropertyChanged;

                do
                {
                    lostPropertyChanged = propertyChanged;
                    newPropertyChanged = (PropertyChangedEventHandler)Delegate.Combine(lostPropertyChanged, value);
                    // CompareExchange returns the value that was in the field; if that differs
                    // from the snapshot, the write did not happen and the loop runs again with the
                    // newer value.
                    propertyChanged = System.Threading.Interlocked.CompareExchange(
                        ref _propertyChangedEvent, newPropertyChanged, lostPropertyChanged
                        );
                }
                while (propertyChanged != lostPropertyChanged);
            }
            remove
            {
                // The remove accessor follows the same retry pattern, using Delegate.Remove in
                // place of Combine.
                PropertyChangedEventHandler propertyChanged = _propertyChangedEvent;
                PropertyChangedEventHandler newPropertyChanged, lostPropertyChanged;

                do
                {
                    lostPropertyChanged = propertyChanged;
                    newPropertyChanged = (PropertyChangedEventHandler)Delegate.Remove(lostPropertyChanged, value);
                    propertyChanged = System.Threading.Interlocked.CompareExchange(
                        ref _propertyChangedEvent, newPropertyChanged, lostPropertyChanged
                        );
                }
                while (propertyChanged != lostPropertyChanged);
            }
        }
        #endregion

        #region IClonableBOMObject Members

        /// <summary>
        /// Clones the object deeply with a new Id.
        /// </summary>
        /// <returns>A copy of the object.</returns>
        public object Clone()
        {
            return Clone(true);
        }

        /// <summary>
        /// Clones the object with a new Id.
        /// </summary>
        /// <param name="deepClone">Whether to perform deep clone or sallow clone.</param>
        /// <returns>A copy of the object.</returns>
        public object Clone(bool deepClone)
        {
            return Clone(deepClone, false);
        }

        /// <summary>
        /// Clones the object.
        /// </summary>
        /// <param name="deepClone">Whether to perform deep clone or sallow clone.</param>
        /// <param name="clearId">Whether to clear the Id.</param>
        /// <returns>A copy of the object.</returns>
        public object Clone(bool deepClone, bool clearId)
        {
            // Only the id and the name are copied, so LocalizedName starts as null on the clone
            // and deepClone has no effect here.
            DecisionNoteCategory clonedObject = new DecisionNoteCategory();

            // When clearId is true the clone keeps the default id of zero.
            if (!clearId)
            {
                clonedObject._id = _id;
            }
            clonedObject._name = _name;
            return clonedObject;
        }

        #endregion

        #region IEditableObject Members
        /// <summary>
        /// Begins an edit on an object.
        /// </summary>
        public void BeginEdit()
        {
            _editableObjectHelper.BeginEdit();
        }
        /// <summary>
        /// Discards changes since the last BeginEdit call.
        /// If BeginEdit() was not called, CancelEdit throws a BOMException with error code BOMErrorCode.CannotCancelNotEditedObject.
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

        #region Local Methods
        #region Private Methods
        private void NotifyPropertyChanged(String eventInformation)
        {
            // The null check skips raising the event when nobody has subscribed.
            if(_propertyChangedEvent!=null)
                _propertyChangedEvent(this,new PropertyChangedEventArgs(eventInformation));
        }
        #endregion

        #endregion
    }
}
