using System;
using System.Data;
using System.ComponentModel;
using BrariVan.Utility.Common;
using BrariVan.Core.DataAccess;

namespace BrariVan.Core.BOM.Rules
{
    /// <summary>
    /// Summary description for Rule.
    /// </summary>
    [GenerateDAO(false, "PolicyComponent.hbm.xml")]
    [Serializable]
    public class Rule : PolicyComponent, IEditableObject, IBOMObjectWithId
    {
        #region construction and finalization

        /// <summary>
        /// Constructor
        /// </summary>
        public Rule()
        {
            // Each constructor creates its own helpers because the base constructor used for a
            // name does not give this class's fields a value.
            _editableObjectHelper = new EditableObjectHelper(this);
            _lazyLoaderHelper = new LazyLoaderHelper(this);
        }
        /// <summary>
        /// Constructor
        /// </summary>
        public Rule(string name)
            : base(name)
        {
            _editableObjectHelper = new EditableObjectHelper(this);
            _lazyLoaderHelper = new LazyLoaderHelper(this);
        }

        #endregion
        //----------------------------------------------------
        #region member variables

        EditableObjectHelper _editableObjectHelper;
        LazyLoaderHelper _lazyLoaderHelper;

        RulesPolicy _parent;

        //--- automatic object loading
        System.Collections.IList _actions = new System.Collections.ArrayList();
        /// <summary>
        /// Wrapped around _actions on first access and then reused, so every caller sees the same
        /// collection object.
        /// </summary>
        ActionCollection _actionCollection;

        #endregion
        //----------------------------------------------------
        #region Public Properties
        /// <summary>
        /// Returns the Parent RulesPolicy object of this Rule object.
        /// </summary>
        public RulesPolicy Parent
        {
            get { return _parent; }
        }

        /// <summary>
        /// Gets the Actions collection of Action objects belonging to this Rule object.
        /// </summary>
        public virtual ActionCollection Actions
        {
            get
            {
                // The load must run before the wrapper is built, so that the wrapper sees the
                // loaded items rather than the initial empty list.
                _lazyLoaderHelper.LoadCollection("_actions", this);
                if (_actionCollection == null)
                {
                    // The field name "_parent" is passed as text; renaming that field without
                    // changing this string breaks the link from each action back to its rule.
                    _actionCollection = new ActionCollection(_actions, this, "_parent");
                }
                return _actionCollection;
            }
        }
        #endregion
        //----------------------------------------------------
        #region overridden methods

        /// <summary>
        /// Converts to a string that represents the current object.
        /// </summary>
        /// <returns>A string that represents the current object.</returns>
        public override string ToString()
        {
            // Id comes from PolicyComponent; unsaved rules all show the same text.
            return "Rule:" + Id;
        }

        #endregion
        //----------------------------------------------------
        #region IEditableObject Members

        /// <summary>
        /// Begins the edit.
        /// </summary>
        public void BeginEdit()
        {
            _editableObjectHelper.BeginEdit();
        }
        /// <summary>
        /// Cancels the edit.
        /// </summary>
        public void CancelEdit()
        {
            _editableObjectHelper.CancelEdit();
        }
        /// <summary>
        /// Ends the edit.
        /// </summary>
        public void EndEdit()
        {
            _editableObjectHelper.EndEdit();
        }

        #endregion
        //----------------------------------------------------
        #region Events
        [field: NonSerializedAttribute()]
        public event PropertyChangedEventHandler PropertyChanged;

        private void NotifyPropertyChanged(string eventInformation)
        {
            if (this.PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(eventInformation));
        }

        #endregion
    }
}
