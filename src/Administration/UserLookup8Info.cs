/*
 * Provides the public and internal collection classes for UserLookup8 entries, and the
 * UserLookup8Info entry type with its own pair of collections. UserLookup8Info holds an integer id
 * and text value, notifies only on real Value changes, delegates edits to a helper and matches by
 * id unless either id is 0, when text decides. Cloning an Info entry copies its text and, unless
 * asked not to, its id. Cloning the Info collection copies the inner settings, then clones each
 * item into the new collection in order.
 */
using System;
using System.Collections;
using System.ComponentModel;
using BrariVan.Utility.Common;

namespace BrariVan.Core.BOM.Administration
{
    #region UserLookup8

    /// <summary>
    /// List-taking constructors wrap the list in a BaseUserLookup8Collection and pass it to
    /// BindingCollection as the backing store.
    /// </summary>
    [Serializable]
    public class UserLookup8Collection : BindingCollection<UserLookup8>
    {
        #region Construction / Destruction

        public UserLookup8Collection()
        {
        }

        public UserLookup8Collection(IList l)
            : base(new BaseUserLookup8Collection(l))
        {
        }

        public UserLookup8Collection(IList l, int maxCapacity)
            : base(new BaseUserLookup8Collection(l, maxCapacity))
        {
        }

        public UserLookup8Collection(IList l, object source, string targetFieldName)
            : base(new BaseUserLookup8Collection(l, source, targetFieldName))
        {
        }

        #endregion
    }

    /// <summary>
    /// Internal store whose constructors forward the list, capacity or source and target field to
    /// BOMCollection unchanged.
    /// </summary>
    [Serializable]
    internal class BaseUserLookup8Collection : BOMCollection<UserLookup8>
    {
        #region Construction / Destruction

        internal BaseUserLookup8Collection()
        {
        }

        internal BaseUserLookup8Collection(IList l)
            : base(l)
        {
        }

        internal BaseUserLookup8Collection(IList l, int maxCapacity)
            : base(l, maxCapacity)
        {
        }

        internal BaseUserLookup8Collection(IList l, object source, string targetFieldName)
            : base(l, source, targetFieldName)
        {
        }

        #endregion
    }

    #endregion

    #region UserLookup8Info

    /// <summary>
    /// Info entry that implements IComboBoxObject and IClonableBOMObject as well as change
    /// notification and editing.
    /// </summary>
    [Serializable]
    public class UserLookup8Info : INotifyPropertyChanged, IEditableObject, IBOMInfoObjectWithId, IComboBoxObject, IClonableBOMObject
    {
        #region Fields

        private EditableObjectHelper _editableObjectHelper;

        /// <summary>
        /// Excluded from serialization, so a deserialized entry raises PropertyChanged to no one
        /// until handlers are added again.
        /// </summary>
        [NonSerialized]
        private PropertyChangedEventHandler _NotifyPropertyChanged__columnValueChanged;

        private int _id;

        private string _value;

        #endregion

        #region Events

        public event PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                _NotifyPropertyChanged__columnValueChanged += value;
            }
            remove
            {
                _NotifyPropertyChanged__columnValueChanged -= value;
            }
        }

        #endregion

        #region Construction / Destruction

        public UserLookup8Info()
        {
            this._editableObjectHelper = new EditableObjectHelper(this);
        }

        #endregion

        #region Properties

        public virtual int Id
        {
            get
            {
                return this._id;
            }
        }

        public virtual string Value
        {
            get
            {
                return _value;
            }
            set
            {
                // A value that ValueUtility reports equal causes neither a store nor an event.
                if (!ValueUtility.AreValuesEqual(value, this._value))
                {
                    this._value = value;
                    NotifyPropertyChanged("Value");
                }
            }
        }

        #endregion

        #region Methods

        #region EditableObject Methods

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

        #endregion
        
        public override string ToString()
        {
            // Uses _id, so an entry without an id prints "UserLookup8Info:0" regardless of its
            // text.
            return "UserLookup8Info:" + _id;
        }

        public override bool Equals(object obj)
        {
            if (obj != null && obj is UserLookup8Info)
            {
                // Either id 0 makes text decide with ordinal string ==; for example, Id 0 "Blue"
                // equals Id 6 "Blue". Id 6 "Blue" and Id 11 "Blue" are unequal because both ids
                // are set.
                if (this.Id == 0 || ((UserLookup8Info)obj).Id == 0)
                {
                    return this.Value == ((UserLookup8Info)obj).Value;
                }

                return this.Id == ((UserLookup8Info)obj).Id;
            }

            return false;
        }

        /// <summary>
        /// Returns the same value for every instance, since Equals may match by Id or by Value.
        /// </summary>
        public override int GetHashCode()
        {
            return 0;
        }

        private void NotifyPropertyChanged(string eventInformation)
        {
            // Guards against invoking a null delegate when nothing is subscribed.
            if (_NotifyPropertyChanged__columnValueChanged != null)
            {
                _NotifyPropertyChanged__columnValueChanged(this, new PropertyChangedEventArgs(eventInformation));
            }
        }

        #endregion

        #region IClonableBOMObject Members

        public object Clone()
        {
            return this.Clone(true);
        }

        public object Clone(bool deepClone)
        {
            return this.Clone(deepClone, false);
        }

        /// <summary>
        /// A new instance via the constructor gets its own helper and no subscribers; only id and
        /// text are copied across.
        /// </summary>
        public object Clone(bool deepClone, bool clearId)
        {
            UserLookup8Info clone = new UserLookup8Info();

            // With clearId true the clone keeps id 0, so cloning Id 20 "South" gives Id 0 "South",
            // which Equals matches to the source by text.
            if (!clearId)
            {
                clone._id = this._id;
            }
            clone._value = this._value;

            return clone;
        }

        #endregion
    }

    [Serializable]
    public class UserLookup8InfoCollection : BindingCollection<UserLookup8Info>, IClonableCollection
    {
        #region Construction / Destruction

        public UserLookup8InfoCollection()
        {
        }

        public UserLookup8InfoCollection(IList l)
            : base(new BaseUserLookup8InfoCollection(l))
        {
        }

        public UserLookup8InfoCollection(IList l, int maxCapacity)
            : base(new BaseUserLookup8InfoCollection(l, maxCapacity))
        {
        }

        public UserLookup8InfoCollection(IList l, object source, string targetFieldName)
            : base(new BaseUserLookup8InfoCollection(l, source, targetFieldName))
        {
        }

        #endregion

        #region Methods

        /// <summary>
        /// keyString is not used. The returned entry has Id 0 and a null Value, which by Equals
        /// matches any entry whose Value is null.
        /// </summary>
        public override object GetNullRepresentation(string keyString)
        {
            UserLookup8Info nullRep = new UserLookup8Info();
            return nullRep;
        }

        #endregion

        #region IClonableCollection Members

        public object Clone()
        {
            return this.Clone(true);
        }

        public object Clone(bool deepClone)
        {
            // The new collection is filled only after the inner collection's capacity, source and
            // target field name are copied over.
            UserLookup8InfoCollection clone = new UserLookup8InfoCollection();

            clone._bomCollection._maxCapacity = this._bomCollection._maxCapacity;
            clone._bomCollection._source = this._bomCollection._source;
            clone._bomCollection._targetFieldName = this._bomCollection._targetFieldName;

            // Each item is cloned through Clone(deepClone), which keeps its id, and is added in
            // enumeration order.
            foreach (UserLookup8Info item in this)
            {
                clone.Add((UserLookup8Info)item.Clone(deepClone));
            }

            return clone;
        }

        #endregion
    }

    /// <summary>
    /// Internal store for Info entries; its constructors only pass their arguments on to
    /// BOMCollection.
    /// </summary>
    [Serializable]
    internal class BaseUserLookup8InfoCollection : BOMCollection<UserLookup8Info>
    {
        #region Construction / Destruction

        internal BaseUserLookup8InfoCollection()
        {
        }

        internal BaseUserLookup8InfoCollection(IList l)
            : base(l)
        {
        }

        internal BaseUserLookup8InfoCollection(IList l, int maxCapacity)
            : base(l, maxCapacity)
        {
        }

        internal BaseUserLookup8InfoCollection(IList l, object source, string targetFieldName)
            : base(l, source, targetFieldName)
        {
        }

        #endregion
    }

    #endregion
}
