using System;
using System.Collections.Generic;
using System.ComponentModel;

using BrariVan.Utility.Common;

namespace BrariVan.Core.BOM.ChangeManagement
{
    /// <summary>
    /// Represents a decison status in BrariVan.
    /// </summary>
    [GenerateDAO(true)]
    public class DecisionStatus:IClonableBOMObject, IEditableObject

    {
        #region Properties

        #region Public Properties
        /// <summary>
        /// Gets the decison status id.
        /// </summary>
        public virtual int Id
        {
            // Id has no setter, so the value is only assigned internally, for example by Clone
            // when the id is kept.
            get { return _id; }
        }

        /// <summary>
        /// Gets the decison status name.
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
                // differs.
                if(!ValueUtility.AreValuesEqual(value,_name))
                {
                    _name=value;
                    NotifyPropertyChanged("Name");
                }
            }
        }
        /// <summary>
        /// Gets the decison localized status name.
        /// </summary>
        public String LocalizedName
        {
            get
            {
                return _localizedName;
            }
            set
            {
                // LocalizedName raises no PropertyChanged, unlike Name.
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
        /// status.
        /// </summary>
        [NonSerialized]
        private PropertyChangedEventHandler _propertyChangedEvent;

        private EditableObjectHelper	_editableObjectHelper;

        // Properties
        private int _id;
        // The decison status name.
        private String _name;
        // The decison status localized name.
        private String _localizedName;
        #endregion
        #endregion

        #endregion
        #region Members

        #region Public Members
        #region Constructors
        /// <summary>
        /// Initializes a new instance of the <see cref="DecisionStatus"/> class.
        /// </summary>
		public DecisionStatus()
        {
            _editableObjectHelper=new EditableObjectHelper(this);
        }

        #endregion
        #region Methods
        #region Overridden Methods
        /// <summary>
        /// Returns the decison status id presented as a string.
        /// </summary>
        /// <returns>Decison status information presented as a string.</returns>
        public override string ToString()
        {
            // The text holds only the type name and the id, for example "DecisionStatus:3".
            return "DecisionStatus:" + Id;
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
                // The add accessor uses a lock-free compare-and-swap loop that retries until no
                // other thread has changed the handler field in between.
                PropertyChangedEventHandler propertyChanged = _propertyChangedEvent;
                PropertyChangedEventHandler newPropertyChanged, lostPropertyChanged;

                do
                {
                    lostPropertyChanged = propertyChanged;
                    newPropertyChanged = (PropertyChangedEventHandler)Delegate.Combine(lostPropertyChanged, value);
                    propertyChanged = System.Threading.Interlocked.CompareExchange(
                        ref _propertyChangedEvent, newPropertyChanged, lostPropertyChanged
                        );
                }
                while (propertyChanged != lostPropertyChanged);
            }
            remove
            {
                // The remove accessor follows the same retry pattern with Delegate.Remove.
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
            // Only the id and the name are copied, so LocalizedName is null on the clone and
            // deepClone has no effect.
            DecisionStatus clonedObject = new DecisionStatus();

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
