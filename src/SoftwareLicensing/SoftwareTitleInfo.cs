/*
 * Carries a slimmed-down software title: its Id, Name, retired flag and the name of whoever holds
 * its lock. Name and IsRetired raise PropertyChanged only when the value really changes. Id and
 * LockedBy have no setters, so they are filled outside the public properties. Edit calls go to an
 * EditableObjectHelper bound to this instance. Unlike SoftwareTitle, the class does not override
 * Equals, so two instances compare by reference.
 */
using System;
using System.ComponentModel;

using BrariVan.Utility.Common;
using BrariVan.Framework.ErrorHandling;
using BrariVan.Core.DataAccess;
using BrariVan.Core.BOM.Administration;

namespace BrariVan.Core.BOM.SoftwareLicensing
{
    /// <summary>
    /// this is a basic class that define the properties of software title
    /// </summary>
    [Serializable]
    public class SoftwareTitleInfo : IEditableObject, IBOMInfoObjectWithId, IBOMInfoObject, IIdentifiable<int>, IComboBoxObject
    {
        #region Local Variables

        private EditableObjectHelper _editableObjectHelper;
        private LazyLoaderHelper _helper;

        /// <summary>
        /// Id and the lock holder have no setters and nothing in this class assigns them, so they
        /// are filled from outside the public properties.
        /// </summary>
        private int _id;
        private string _name;

        private bool _isRetired;

        private string _lockedBy;
        
        #endregion 

        #region Constructors

        /// <summary>
        /// The editable and lazy-loading helpers are created first, both bound to this instance.
        /// </summary>
        public SoftwareTitleInfo()
        {
            _editableObjectHelper = new EditableObjectHelper(this);
            _helper = new LazyLoaderHelper(this);
        }

        #endregion

        #region Properties

        public virtual int Id
        {
            get { return _id; }
        }

        public string Name
        {
            get { return _name; }
            set
            {
                // Assigning the same name again raises no event.
                if (!ValueUtility.AreValuesEqual(value, _name))
                {
                    _name = value;
                    NotifyPropertyChanged("Name");
                }
            }
        }

        public bool IsRetired
        {
            get { return _isRetired; }
            set
            {
                if (!ValueUtility.AreValuesEqual(value, _isRetired))
                {
                    _isRetired = value;
                    NotifyPropertyChanged("IsRetired");
                }
            }
        } 

        public virtual string LockedBy
        {
            get { return _lockedBy; }
        }

        #endregion 

        #region Methods

        public override string ToString()
        {
            // For Id 3 this gives "SoftwareTitleInfo:3", the same pattern as SoftwareTitle with a
            // different prefix.
            String strValue = "SoftwareTitleInfo:" + this.Id;
            return strValue;
        }

        #region IEditableObject members

        /// <summary>
        /// Edit calls are forwarded to the helper created in the constructor.
        /// </summary>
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

        #region protected Methods

        private void NotifyPropertyChanged(string eventInformation)
        {
            // Raises nothing when no handler is attached.
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new PropertyChangedEventArgs(eventInformation));
            }
        } 
        #endregion

        #endregion

        #region INotifyPropertyChanged Members

        /// <summary>
        /// Marked as not serialized, so handlers are dropped when the object is serialized.
        /// </summary>
        [NonSerialized()]
        private PropertyChangedEventHandler _propertyChanged;

        /// <summary>
        /// Uses the same lock-free compare-and-swap loop as SoftwareTitle, retrying until no other
        /// thread has changed the handler between the read and the swap.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                PropertyChangedEventHandler oldHandler;
                PropertyChangedEventHandler comparand;
                do
                {
                    oldHandler = _propertyChanged;
                    PropertyChangedEventHandler newHandler = (PropertyChangedEventHandler)Delegate.Combine(oldHandler, value);
                    comparand = System.Threading.Interlocked.CompareExchange(ref _propertyChanged, newHandler, oldHandler);
                } while (comparand != oldHandler);
            }
            remove
            {
                PropertyChangedEventHandler oldHandler;
                PropertyChangedEventHandler comparand;
                do
                {
                    oldHandler = _propertyChanged;
                    PropertyChangedEventHandler newHandler = (PropertyChangedEventHandler)Delegate.Remove(oldHandler, value);
                    comparand = System.Threading.Interlocked.CompareExchange(ref _propertyChanged, newHandler, oldHandler);
                } while (comparand != oldHandler);
            }
        }



        #endregion
    }
}
