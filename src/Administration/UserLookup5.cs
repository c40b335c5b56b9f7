/*
 * Defines an editable lookup entry with an integer id and a text value, plus two collection
 * classes for such entries. The entry raises PropertyChanged only when its Value really changes,
 * and passes IEditableObject calls to a helper built in its constructor. It compares equal by id
 * when both ids are nonzero and by text when either id is 0. The public collection wraps an
 * internal BOMCollection of the same entries in its BindingCollection base, passing on whatever
 * list, capacity or binding target it is given.
 */
using System;
using System.Collections;
using System.ComponentModel;
using BrariVan.Utility.Common;

namespace BrariVan.Core.BOM.Administration
{
    #region UserLookup5

    [Serializable]
    [GenerateDAO(true)]
    public class UserLookup5 : INotifyPropertyChanged, IEditableObject, IBOMObjectWithId
    {
        #region Fields

        private EditableObjectHelper _editableObjectHelper;

        /// <summary>
        /// NonSerialized keeps subscribed handlers out of serialized data, so a deserialized entry
        /// starts with no listeners until they attach again.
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

        public UserLookup5()
        {
            // The helper is created here so that BeginEdit, CancelEdit and EndEdit have an object
            // to forward to.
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
                // A value that ValueUtility reports as equal skips both the store and the event,
                // so writing the same text twice notifies only once.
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
            // Built from _id rather than Value, so an entry still at id 0 prints as
            // "UserLookup5:0" whatever its text.
            return "UserLookup5:" + _id;
        }

        public override bool Equals(object obj)
        {
            if (obj != null && obj is UserLookup5)
            {
                // With a 0 id on either side, text decides through string ==, which is ordinal and
                // case-sensitive. For example, Id 5 "Red" equals Id 0 "Red", but Id 5 "Red" and Id
                // 7 "Red" are unequal.
                if (this.Id == 0 || ((UserLookup5)obj).Id == 0)
                {
                    return this.Value == ((UserLookup5)obj).Value;
                }

                return this.Id == ((UserLookup5)obj).Id;
            }

            return false;
        }

        /// <summary>
        /// All entries share one hash code, since equality may rest on the id or on the text.
        /// </summary>
        public override int GetHashCode()
        {
            return 0;
        }

        private void NotifyPropertyChanged(string eventInformation)
        {
            // The delegate is null while nobody is subscribed, and invoking it without this check
            // would throw NullReferenceException.
            if (_NotifyPropertyChanged__columnValueChanged != null)
            {
                _NotifyPropertyChanged__columnValueChanged(this, new PropertyChangedEventArgs(eventInformation));
            }
        }

        #endregion
    }

    /// <summary>
    /// Each constructor that takes a list builds a BaseUserLookup5Collection around it and hands it
    /// to BindingCollection; the parameterless one relies on the base's own default.
    /// </summary>
    [Serializable]
    public class UserLookup5Collection : BindingCollection<UserLookup5>
    {
        #region Construction / Destruction

        public UserLookup5Collection()
        {
        }

        public UserLookup5Collection(IList l)
            : base(new BaseUserLookup5Collection(l))
        {
        }

        public UserLookup5Collection(IList l, int maxCapacity)
            : base(new BaseUserLookup5Collection(l, maxCapacity))
        {
        }

        public UserLookup5Collection(IList l, object source, string targetFieldName)
            : base(new BaseUserLookup5Collection(l, source, targetFieldName))
        {
        }

        #endregion
    }

    /// <summary>
    /// Internal store type whose constructors only pass their arguments on to BOMCollection.
    /// </summary>
    [Serializable]
    internal class BaseUserLookup5Collection : BOMCollection<UserLookup5>
    {
        #region Construction / Destruction

        internal BaseUserLookup5Collection()
        {
        }

        internal BaseUserLookup5Collection(IList l)
            : base(l)
        {
        }

        internal BaseUserLookup5Collection(IList l, int maxCapacity)
            : base(l, maxCapacity)
        {
        }

        internal BaseUserLookup5Collection(IList l, object source, string targetFieldName)
            : base(l, source, targetFieldName)
        {
        }

        #endregion
    }

    #endregion

}
