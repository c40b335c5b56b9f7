/*
 * Holds a lightweight id-and-name view of a resource allocation. The id has no setter and is
 * copied only by Clone. Name changes raise PropertyChanged only when the value differs, and the
 * edit calls are delegated to an EditableObjectHelper bound to this instance.
 */
namespace BrariVan.Core.BOM.Library
{
    using System;

    using BrariVan.Utility.Common;

    /// <summary>
    /// Represents a presentation object of a <see cref="ResourceAllocation"/> object.
    /// </summary>
    [Serializable]
    public class ResourceAllocationInfo :
        IBOMInfoObjectWithId,
        IComboBoxObject,
        IClonableBOMObject
    {
        #region Fields

        private EditableObjectHelper _editableObjectHelper;

        private int _id;
        private string _name;

        #endregion

        #region Constructors

        public ResourceAllocationInfo()
        {
            // The helper is given this instance, so BeginEdit, CancelEdit and EndEdit act on this
            // object.
            _editableObjectHelper = new EditableObjectHelper(this);
        }

        #endregion

        #region Properties

        /// <summary>
        /// Within this class only Clone writes _id, so a newly constructed instance reports 0.
        /// </summary>
        public virtual int Id
        {
            get
            {
                return _id;
            }
        }

        public string Name
        {
            get
            {
                return _name;
            }
            set
            {
                // An unchanged value skips both the assignment and the notification, so setting
                // the same name twice raises one event at most.
                if (!ValueUtility.AreValuesEqual(value, _name))
                {
                    _name = value;
                    NotifyPropertyChanged("Name");
                }
            }
        }

        #endregion

        #region Methods

        public override string ToString()
        {
            return "ResourceAllocationInfo:" + this.Id;
        }
        #endregion

        #region Interfaces

        #region IClonable Members

        public object Clone()
        {
            // Defaults to a deep clone that keeps the id.
            return this.Clone(true);
        }
        #endregion

        #region IClonableBOMObject Members

        public object Clone(bool deepClone)
        {
            return Clone(deepClone, false);
        }

        public object Clone(bool deepClone, bool clearId)
        {
            // The copy gets its own EditableObjectHelper and starts with no PropertyChanged
            // subscribers.
            var clone = new ResourceAllocationInfo();

            // With clearId true, the copy keeps the default Id of 0. For example, cloning Id 7
            // this way yields Id 0 with the same name.
            if (!clearId)
            {
                clone._id = _id;
            }

            clone._name = _name;

            return clone;
        }
        #endregion

        #region IEditableObject Members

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

        #region INotifyPropertyChanged Members

        /// <summary>
        /// The field: target keeps the compiler-generated delegate field out of serialization, so
        /// subscribers are not serialized with the object.
        /// </summary>
        [field: NonSerialized]
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        private void NotifyPropertyChanged(string eventInformation)
        {
            // Raising is skipped when there are no subscribers.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(eventInformation));
            }
        }
        #endregion

        #endregion
    }
}
