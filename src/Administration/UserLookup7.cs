/*
 * Holds the UserLookup7 entry and its UserLookup7Info counterpart, each an integer id with a text
 * value, along with a public collection and an internal backing collection for each. Setting Value
 * fires PropertyChanged only when ValueUtility finds the new text different. Edit calls go to a
 * per-instance EditableObjectHelper. Equality compares ids, falling back to text when either id is
 * 0. The Info type can copy itself with or without its id, and its collection copies its inner
 * settings and then clones each item into a new collection. The Info collection also offers a
 * fresh empty entry as the null representation for any key.
 */
using System;
using System.Collections;
using System.ComponentModel;
using BrariVan.Utility.Common;

namespace BrariVan.Core.BOM.Administration
{
    #region UserLookup7

    /// <summary>
    /// Entry type marked for DAO generation; Id has no setter here, so this type only exposes the
    /// id for reading.
    /// </summary>
    [Serializable]
    [GenerateDAO(true)]
    public class UserLookup7 : INotifyPropertyChanged, IEditableObject, IBOMObjectWithId
    {
        #region Fields

        private EditableObjectHelper _editableObjectHelper;

        /// <summary>
        /// Because this field is NonSerialized, a deserialized entry carries no handlers until
        /// listeners subscribe again.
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

        public UserLookup7()
        {
            // Building the helper in the only constructor gives the edit methods a target from the
            // moment the object exists.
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
                // Writing text that ValueUtility judges equal leaves the field and the listeners
                // untouched.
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
            // Shows the id, not the text, so two unsaved entries with different texts both print
            // "UserLookup7:0".
            return "UserLookup7:" + _id;
        }

        public override bool Equals(object obj)
        {
            if (obj != null && obj is UserLookup7)
            {
                // A 0 id on either side switches to an ordinal, case-sensitive text comparison: Id
                // 0 "Alpha" equals Id 8 "Alpha" but not Id 8 "alpha". Two ids of 2 match even when
                // their texts differ.
                if (this.Id == 0 || ((UserLookup7)obj).Id == 0)
                {
                    return this.Value == ((UserLookup7)obj).Value;
                }

                return this.Id == ((UserLookup7)obj).Id;
            }

            return false;
        }

        /// <summary>
        /// The hash is the same for every entry, because equality may follow either the id or
        /// the text, so no single field can keep equal entries together.
        /// </summary>
        public override int GetHashCode()
        {
            return 0;
        }

        private void NotifyPropertyChanged(string eventInformation)
        {
            // With no subscribers the delegate field is null, so this guard prevents a
            // NullReferenceException.
            if (_NotifyPropertyChanged__columnValueChanged != null)
            {
                _NotifyPropertyChanged__columnValueChanged(this, new PropertyChangedEventArgs(eventInformation));
            }
        }

        #endregion
    }

    /// <summary>
    /// Each list-taking constructor wraps the list in a BaseUserLookup7Collection, which becomes
    /// the BindingCollection's backing store.
    /// </summary>
    [Serializable]
    public class UserLookup7Collection : BindingCollection<UserLookup7>
    {
        #region Construction / Destruction

        public UserLookup7Collection()
        {
        }

        public UserLookup7Collection(IList l)
            : base(new BaseUserLookup7Collection(l))
        {
        }

        public UserLookup7Collection(IList l, int maxCapacity)
            : base(new BaseUserLookup7Collection(l, maxCapacity))
        {
        }

        public UserLookup7Collection(IList l, object source, string targetFieldName)
            : base(new BaseUserLookup7Collection(l, source, targetFieldName))
        {
        }

        #endregion
    }

    /// <summary>
    /// Internal collection type that only forwards constructor arguments to BOMCollection.
    /// </summary>
    [Serializable]
    internal class BaseUserLookup7Collection : BOMCollection<UserLookup7>
    {
        #region Construction / Destruction

        internal BaseUserLookup7Collection()
        {
        }

        internal BaseUserLookup7Collection(IList l)
            : base(l)
        {
        }

        internal BaseUserLookup7Collection(IList l, int maxCapacity)
            : base(l, maxCapacity)
        {
        }

        internal BaseUserLookup7Collection(IList l, object source, string targetFieldName)
            : base(l, source, targetFieldName)
        {
        }

        #endregion
    }

    #endregion

    #region UserLookup7Info

    /// <summary>
    /// Info entry that mirrors UserLookup7's fields and behaviour and adds IComboBoxObject and
    /// IClonableBOMObject.
    /// </summary>
    [Serializable]
    public class UserLookup7Info : INotifyPropertyChanged, IEditableObject, IBOMInfoObjectWithId, IComboBoxObject, IClonableBOMObject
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

        public UserLookup7Info()
        {
            // Clones go through this constructor too, so each copy ends up with its own helper
            // rather than sharing one.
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
                // An equal write per ValueUtility neither stores nor notifies, which keeps
                // listeners from reacting to repeated identical values.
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
            return "UserLookup7Info:" + _id;
        }

        public override bool Equals(object obj)
        {
            if (obj != null && obj is UserLookup7Info)
            {
                // Same rule as the entry type: either id 0 means compare Value. For example, a
                // null-valued entry with id 0 equals any other entry whose Value is null.
                if (this.Id == 0 || ((UserLookup7Info)obj).Id == 0)
                {
                    return this.Value == ((UserLookup7Info)obj).Value;
                }

                return this.Id == ((UserLookup7Info)obj).Id;
            }

            return false;
        }

        /// <summary>
        /// All entries hash alike, because equality may follow either the id or the text, so no
        /// single field can keep equal entries together.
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
        /// Clone() chains to Clone(true) and then to Clone(true, false), so the default copy keeps
        /// the id.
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
        /// Returns a new instance carrying over only _id and _value; listeners and edit state are
        /// not copied.
        /// </summary>
        public object Clone(bool deepClone, bool clearId)
        {
            UserLookup7Info clone = new UserLookup7Info();

            // A true clearId leaves _id at its default 0. Cloning Id 15 "West" this way yields Id
            // 0 "West", which compares equal to the source by text.
            if (!clearId)
            {
                clone._id = this._id;
            }
            // The string reference is shared, but a later Value assignment on either entry only
            // replaces that entry's reference.
            clone._value = this._value;

            return clone;
        }

        #endregion
    }

    [Serializable]
    public class UserLookup7InfoCollection : BindingCollection<UserLookup7Info>, IClonableCollection
    {
        #region Construction / Destruction

        public UserLookup7InfoCollection()
        {
        }

        public UserLookup7InfoCollection(IList l)
            : base(new BaseUserLookup7InfoCollection(l))
        {
        }

        public UserLookup7InfoCollection(IList l, int maxCapacity)
            : base(new BaseUserLookup7InfoCollection(l, maxCapacity))
        {
        }

        public UserLookup7InfoCollection(IList l, object source, string targetFieldName)
            : base(new BaseUserLookup7InfoCollection(l, source, targetFieldName))
        {
        }

        #endregion

        #region Methods

        /// <summary>
        /// Ignores keyString and returns a new entry with Id 0 and Value null, so by Equals it
        /// matches any entry whose Value is null.
        /// </summary>
        public override object GetNullRepresentation(string keyString)
        {
            UserLookup7Info nullRep = new UserLookup7Info();
            return nullRep;
        }

        #endregion

        #region IClonableCollection Members

        public object Clone()
        {
            return this.Clone(true);
        }

        /// <summary>
        /// The clone begins empty. Capacity, source and target field name are copied from the inner
        /// collection first, then each item is cloned in turn.
        /// </summary>
        public object Clone(bool deepClone)
        {
            UserLookup7InfoCollection clone = new UserLookup7InfoCollection();

            clone._bomCollection._maxCapacity = this._bomCollection._maxCapacity;
            clone._bomCollection._source = this._bomCollection._source;
            clone._bomCollection._targetFieldName = this._bomCollection._targetFieldName;

            // Enumeration order is kept, and Clone(deepClone) keeps each item's id, so a list
            // holding Id 1 then Id 2 clones to new objects with Id 1 then Id 2.
            foreach (UserLookup7Info item in this)
            {
                clone.Add((UserLookup7Info)item.Clone(deepClone));
            }

            return clone;
        }

        #endregion
    }

    /// <summary>
    /// Internal store for Info entries; each constructor just passes its arguments on to
    /// BOMCollection.
    /// </summary>
    [Serializable]
    internal class BaseUserLookup7InfoCollection : BOMCollection<UserLookup7Info>
    {
        #region Construction / Destruction

        internal BaseUserLookup7InfoCollection()
        {
        }

        internal BaseUserLookup7InfoCollection(IList l)
            : base(l)
        {
        }

        internal BaseUserLookup7InfoCollection(IList l, int maxCapacity)
            : base(l, maxCapacity)
        {
        }

        internal BaseUserLookup7InfoCollection(IList l, object source, string targetFieldName)
            : base(l, source, targetFieldName)
        {
        }

        #endregion
    }

    #endregion
}
