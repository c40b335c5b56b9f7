/*
 * Declares two lookup entry types, UserLookup6 and UserLookup6Info, each holding an integer id and
 * a text value, with change notification, edit methods and a collection class of its own. Both
 * types match by id when both ids are nonzero and by text when either id is 0, and both hash every
 * instance to 0. The Info type adds cloning, which copies id and text into a fresh instance and
 * can leave the id at 0. Its collection clones by copying the inner collection's capacity, source
 * and target field name, then adding a clone of each item in order. The Info collection also
 * supplies a blank entry as its null representation.
 */
using System;
using System.Collections;
using System.ComponentModel;
using BrariVan.Utility.Common;

namespace BrariVan.Core.BOM.Administration
{
    #region UserLookup6

    /// <summary>
    /// Its Id has only a getter, so callers can read the id through this type but cannot assign it.
    /// </summary>
    [Serializable]
    [GenerateDAO(true)]
    public class UserLookup6 : INotifyPropertyChanged, IEditableObject, IBOMObjectWithId
    {
        #region Fields

        private EditableObjectHelper _editableObjectHelper;

        /// <summary>
        /// Handlers are not written out during serialization, so after deserialization the event
        /// has no subscribers until they re-attach.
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

        public UserLookup6()
        {
            // Each instance owns its own helper, built from this entry, and the three edit methods
            // delegate to it.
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
                // Only a change that ValueUtility sees as different is stored and announced, so
                // subscribers hear only real changes.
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
            // Formed from _id, so every entry that has no id yet reads "UserLookup6:0".
            return "UserLookup6:" + _id;
        }

        public override bool Equals(object obj)
        {
            if (obj != null && obj is UserLookup6)
            {
                // If either id is 0, text decides: Id 0 "North" equals Id 4 "North". When both ids
                // are set, only the ids count, so Id 4 "North" against Id 9 "North" gives false.
                if (this.Id == 0 || ((UserLookup6)obj).Id == 0)
                {
                    return this.Value == ((UserLookup6)obj).Value;
                }

                return this.Id == ((UserLookup6)obj).Id;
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
            // Skips raising the event when no handler is attached, since invoking a null delegate
            // throws.
            if (_NotifyPropertyChanged__columnValueChanged != null)
            {
                _NotifyPropertyChanged__columnValueChanged(this, new PropertyChangedEventArgs(eventInformation));
            }
        }

        #endregion
    }

    /// <summary>
    /// Constructors that take a list build an internal BaseUserLookup6Collection and give it to
    /// BindingCollection as the backing store.
    /// </summary>
    [Serializable]
    public class UserLookup6Collection : BindingCollection<UserLookup6>
    {
        #region Construction / Destruction

        public UserLookup6Collection()
        {
        }

        public UserLookup6Collection(IList l)
            : base(new BaseUserLookup6Collection(l))
        {
        }

        public UserLookup6Collection(IList l, int maxCapacity)
            : base(new BaseUserLookup6Collection(l, maxCapacity))
        {
        }

        public UserLookup6Collection(IList l, object source, string targetFieldName)
            : base(new BaseUserLookup6Collection(l, source, targetFieldName))
        {
        }

        #endregion
    }

    /// <summary>
    /// Internal store type; its constructors pass the list, the capacity, or the source and target
    /// field straight to BOMCollection.
    /// </summary>
    [Serializable]
    internal class BaseUserLookup6Collection : BOMCollection<UserLookup6>
    {
        #region Construction / Destruction

        internal BaseUserLookup6Collection()
        {
        }

        internal BaseUserLookup6Collection(IList l)
            : base(l)
        {
        }

        internal BaseUserLookup6Collection(IList l, int maxCapacity)
            : base(l, maxCapacity)
        {
        }

        internal BaseUserLookup6Collection(IList l, object source, string targetFieldName)
            : base(l, source, targetFieldName)
        {
        }

        #endregion
    }

    #endregion

    #region UserLookup6Info

    /// <summary>
    /// Info entry with the same id, text, notification and edit behaviour as UserLookup6, which
    /// also implements IComboBoxObject and IClonableBOMObject.
    /// </summary>
    [Serializable]
    public class UserLookup6Info : INotifyPropertyChanged, IEditableObject, IBOMInfoObjectWithId, IComboBoxObject, IClonableBOMObject
    {
        #region Fields

        private EditableObjectHelper _editableObjectHelper;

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

        public UserLookup6Info()
        {
            this._editableObjectHelper = new EditableObjectHelper(this);
        }

        #endregion

        #region Properties

        public virtual int Id
        {
            // Read-only from outside, so the only code shown that writes _id is Clone, when
            // clearId is false.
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
            return "UserLookup6Info:" + _id;
        }

        public override bool Equals(object obj)
        {
            if (obj != null && obj is UserLookup6Info)
            {
                // Uses the same rule as UserLookup6. A clone made with clearId true has id 0, so
                // it still equals its source when the texts match.
                if (this.Id == 0 || ((UserLookup6Info)obj).Id == 0)
                {
                    return this.Value == ((UserLookup6Info)obj).Value;
                }

                return this.Id == ((UserLookup6Info)obj).Id;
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
            if (_NotifyPropertyChanged__columnValueChanged != null)
            {
                _NotifyPropertyChanged__columnValueChanged(this, new PropertyChangedEventArgs(eventInformation));
            }
        }

        #endregion

        #region IClonableBOMObject Members

        /// <summary>
        /// Clone() means Clone(true), which in turn means Clone(true, false), so the default copy
        /// keeps the id.
        /// </summary>
        public object Clone()
        {
            return this.Clone(true);
        }

        public object Clone(bool deepClone)
        {
            return this.Clone(deepClone, false);
        }

        /// <summary>
        /// The clone is built through the constructor, so it gets its own edit helper and starts
        /// with no PropertyChanged subscribers. Only _id and _value carry over.
        /// </summary>
        public object Clone(bool deepClone, bool clearId)
        {
            UserLookup6Info clone = new UserLookup6Info();

            // When clearId is true, _id stays 0. For example, cloning Id 12 "East" gives Id 0
            // "East", which Equals still matches to the source by text.
            if (!clearId)
            {
                clone._id = this._id;
            }
            // Strings are immutable and the setter replaces the reference, so sharing it does not
            // tie the two entries' later edits together.
            clone._value = this._value;

            return clone;
        }

        #endregion
    }

    [Serializable]
    public class UserLookup6InfoCollection : BindingCollection<UserLookup6Info>, IClonableCollection
    {
        #region Construction / Destruction

        public UserLookup6InfoCollection()
        {
        }

        public UserLookup6InfoCollection(IList l)
            : base(new BaseUserLookup6InfoCollection(l))
        {
        }

        public UserLookup6InfoCollection(IList l, int maxCapacity)
            : base(new BaseUserLookup6InfoCollection(l, maxCapacity))
        {
        }

        public UserLookup6InfoCollection(IList l, object source, string targetFieldName)
            : base(new BaseUserLookup6InfoCollection(l, source, targetFieldName))
        {
        }

        #endregion

        #region Methods

        /// <summary>
        /// keyString plays no part in the result. It is a new entry with Id 0 and Value null, which
        /// by Equals matches any Info entry whose Value is null.
        /// </summary>
        public override object GetNullRepresentation(string keyString)
        {
            UserLookup6Info nullRep = new UserLookup6Info();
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
            // The new collection starts empty; the three settings of the inner collection are
            // copied before any items are added.
            UserLookup6InfoCollection clone = new UserLookup6InfoCollection();

            clone._bomCollection._maxCapacity = this._bomCollection._maxCapacity;
            clone._bomCollection._source = this._bomCollection._source;
            clone._bomCollection._targetFieldName = this._bomCollection._targetFieldName;

            // Items are added in enumeration order, each through Clone(deepClone), which keeps its
            // id, so an item with Id 3 becomes a separate object that also has Id 3.
            foreach (UserLookup6Info item in this)
            {
                clone.Add((UserLookup6Info)item.Clone(deepClone));
            }

            return clone;
        }

        #endregion
    }

    /// <summary>
    /// Internal store for Info entries; its constructors only forward their arguments to
    /// BOMCollection.
    /// </summary>
    [Serializable]
    internal class BaseUserLookup6InfoCollection : BOMCollection<UserLookup6Info>
    {
        #region Construction / Destruction

        internal BaseUserLookup6InfoCollection()
        {
        }

        internal BaseUserLookup6InfoCollection(IList l)
            : base(l)
        {
        }

        internal BaseUserLookup6InfoCollection(IList l, int maxCapacity)
            : base(l, maxCapacity)
        {
        }

        internal BaseUserLookup6InfoCollection(IList l, object source, string targetFieldName)
            : base(l, source, targetFieldName)
        {
        }

        #endregion
    }

    #endregion
}
