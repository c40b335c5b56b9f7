/*
 * Defines a rule action as a PolicyComponent that supports IEditableObject by passing the edit
 * calls to an EditableObjectHelper created in each constructor, and exposes its parent Rule
 * read-only.
 */
using System;

using BrariVan.Utility.Common;
using BrariVan.Utility.Filter;

namespace BrariVan.Core.BOM.Rules
{
    #region Action Class
    /// <summary>
    /// Represents an action taken by a <see cref="Rule"/>
    /// </summary>
    [Serializable]
    [GenerateDAO(false, "PolicyComponent.hbm.xml")]
    public class Action : PolicyComponent, System.ComponentModel.IEditableObject
    {
        #region Constructors
        /// <summary>
        /// Instantiates a new instance if <see cref="Action"/>
        /// </summary>
        public Action() : base() { _editableObjectHelper = new EditableObjectHelper(this); }
        /// <summary>
        /// The name is passed on to the PolicyComponent constructor.
        /// </summary>
        public Action(String name) : base(name) { _editableObjectHelper = new EditableObjectHelper(this); }
        #endregion

        #region Public Properties
        /// <summary>
        /// Gets the parent <see cref="Rule"/> of this <see cref="Action"/> if any.
        /// </summary>
        public Rule Parent
        {
            get { return _parent; }
        }
        #endregion

        #region Public Methods
        public override string ToString()
        {
            // Only the Id inherited from PolicyComponent identifies the action here; the name is
            // not included.
            return "Action:" + this.Id;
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
        /// The field target keeps handlers attached to the event from being serialized with the
        /// action.
        /// </summary>
        [field: NonSerialized]
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        private void NotifyPropertyChanged(String eventInformation)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(eventInformation));
            }
        }
        #endregion

        #region Private/internal/Protected Fields

        private Rule _parent;
        /// <summary>
        /// Both constructors create this helper, and BeginEdit, CancelEdit and EndEdit all call
        /// through it.
        /// </summary>
        EditableObjectHelper _editableObjectHelper;
        #endregion
    }
    #endregion
}
