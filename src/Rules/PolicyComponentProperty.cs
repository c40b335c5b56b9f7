using System;
using System.ComponentModel;
using BrariVan.Utility.Common;

namespace BrariVan.Core.BOM.Rules
{
    /// <summary>
    /// Summary description for PolicyComponentProperty.
    /// </summary>
    [GenerateDAO(false)]
    [Serializable]
    public class PolicyComponentProperty: IEditableObject, IBOMObjectWithId
    {
        #region construction and finalization

        /// <summary>
        /// Constructor
        /// </summary>
        public PolicyComponentProperty()
        {
            // The helper is created before any field is set so that it exists for BeginEdit on
            // every instance, including ones built by the persistence layer through this
            // parameterless constructor.
            _editableObjectHelper = new EditableObjectHelper(this);
        }
        /// <summary>
        /// Constructor
        /// </summary>
        public PolicyComponentProperty(string name, string value)
            : this()
        {
            // The fields are assigned directly, so building an object with a name and value raises
            // no PropertyChanged events.
            _name = name;
            _value = value;
        }

        #endregion
        //----------------------------------------------------
        #region member variables

        protected EditableObjectHelper _editableObjectHelper;

        /// <summary>
        /// Id has no setter, so it is filled only from outside the public members, for example by
        /// the persistence layer writing the field.
        /// </summary>
        int _id;
        /// <summary>
        /// Parent is read-only here and is never assigned in this class; it is set from outside
        /// through the field.
        /// </summary>
        PolicyComponent _parent;
        string _name;
        string _value;

        #endregion
        //----------------------------------------------------
        #region Public Properties
        /// <summary>
        /// Gets the Id of this PolicyComponentProperty object.
        /// </summary>
        public int Id
        {
            get { return _id; }
        }
        /// <summary>
        /// Gets the Parent PolicyComponent of this PolicyComponentProperty object.
        /// </summary>
        public PolicyComponent Parent
        {
            get { return _parent; }
        }
        /// <summary>
        /// Gets and sets the Name of this PolicyComponentProperty object.
        /// </summary>
        public string Name
        {
            get { return _name; }
            set
            {
                // The event is raised only when the value really changes, so setting the same name
                // again does not notify bound views.
                if (!ValueUtility.AreValuesEqual(value, _name))
                {
                    _name = value;
                    NotifyPropertyChanged("Name");
                }
            }
        }
        /// <summary>
        /// Gets and sets the Value of this PolicyComponentProperty object.
        /// </summary>
        public string Value
        {
            get { return _value; }
            set
            {
                if (!ValueUtility.AreValuesEqual(value, _value))
                {
                    _value = value;
                    NotifyPropertyChanged("Value");
                }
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
            // The text uses Id, so every object that has not yet been given an Id shows as
            // "PolicyComponentProperty:0".
            return "PolicyComponentProperty:" + Id;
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

        /// <summary>
        /// The handler is copied to nothing first, so if the last subscriber detaches between the
        /// check and the call, the call fails on null.
        /// </summary>
        private void NotifyPropertyChanged(string eventInformation)
        {
            if (this.PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(eventInformation));
        }

        #endregion
    }
}
