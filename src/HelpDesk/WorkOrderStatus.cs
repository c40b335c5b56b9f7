/*
 * Persistent work-order status arranged as a tree. Each status may point to a parent and exposes
 * its children through a lazily loaded, cached binding collection. SystemStatus turns either the
 * parent's Id or the status's own Id into a WorkOrderSystemStatus value. Equality is by Id for
 * saved statuses and by Name otherwise, with a constant hash code. Editable fields raise
 * PropertyChanged only on a real change, and IEditableObject calls are handed to an
 * EditableObjectHelper.
 */
using System;
using System.ComponentModel;
using System.Collections;
using NHibernate;

using BrariVan.Core.DataAccess;
using BrariVan.Utility.Common;
using System.Collections.Generic;

namespace BrariVan.Core.BOM.HelpDesk
{
    [Serializable]
    [GenerateDAO(true)]
    public class WorkOrderStatus : LazyPersistentObject, IEditableObject, IBOMObjectWithId
    {
        /// <summary>
        /// Protected, so subclasses can reach the same edit helper that BeginEdit, CancelEdit and
        /// EndEdit use.
        /// </summary>
        protected EditableObjectHelper _editableObjectHelper;
        /// <summary>
        /// Built with this instance; Statuses uses it to load the "_statuses" field by name before
        /// the list is read.
        /// </summary>
        private LazyLoaderHelper _helper;
        /// <summary>
        /// Starts at -1 to mark an unsaved status; Equals compares such statuses, like those with
        /// Id 0, by name.
        /// </summary>
        private int _id = -1;
        private string _name;
        private string _localizedName;
        private bool _isSystemOwned;
        private bool _canBeParent;
        private bool _canBeChosen;
        private int _displayOrder;

        private WorkOrderStatus _parent;
        /// <summary>
        /// Starts as an empty ArrayList, so the children wrapper always has a list to wrap even
        /// before loading.
        /// </summary>
        private IList _statuses = new ArrayList();
        /// <summary>
        /// Built on the first read of Statuses and reused afterwards.
        /// </summary>
        private WorkOrderStatusCollection _statusesCollection;

        #region Events

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        #endregion Events
        
        #region Constructors

        public WorkOrderStatus()
        {
            _editableObjectHelper = new EditableObjectHelper(this);
            _helper = new LazyLoaderHelper(this);
        }

        /// <summary>
        /// Only records the parent; it does not add this status to the parent's Statuses list.
        /// </summary>
        public WorkOrderStatus(WorkOrderStatus parentStatus)
        {
            _editableObjectHelper = new EditableObjectHelper(this);
            _helper = new LazyLoaderHelper(this);
            this._parent = parentStatus;
        }

        #endregion Constructors

        public virtual int Id
        {
            get { return this._id; }
        }

        public virtual string Name
        {
            get { return _name; }
            set 
            {
                if (!ValueUtility.AreValuesEqual(value, this._name))
                {
                    this._name = value;
                    NotifyPropertyChanged("Name"); 
                }
            }
        }

        public virtual string LocalizedName
        {
            get { return _localizedName; }
            set 
            {
                if (!ValueUtility.AreValuesEqual(value, this._localizedName))
                {
                    this._localizedName = value;
                    NotifyPropertyChanged("LocalizedName"); 
                }
            }
        }

        /// <summary>
        /// Follows the same rule as the string setters: no assignment and no "DisplayOrder" event
        /// when the value is unchanged.
        /// </summary>
        public virtual int DisplayOrder
        {
            get { return _displayOrder; }
            set
            {
                if (!ValueUtility.AreValuesEqual(value, this._displayOrder))
                {
                    this._displayOrder = value;
                    NotifyPropertyChanged("DisplayOrder");
                }
            }
        }

        public virtual bool IsSystemOwned
        {
            get { return _isSystemOwned; }
            set
            {
                if (! ValueUtility.AreValuesEqual(value, this ._isSystemOwned))
                {
                    this._isSystemOwned = value;
                    NotifyPropertyChanged("IsSystemOwned");
                }
            }
        }

        public virtual bool CanBeParent
        {
            get { return _canBeParent; }
            set
            {
                if (! ValueUtility.AreValuesEqual(value, this ._canBeParent))
                {
                    this._canBeParent = value;
                    NotifyPropertyChanged("CanBeParent");
                }
            }
        }

        public virtual bool CanBeChosen
        {
            get { return _canBeChosen; }
            set
            {
                if (!ValueUtility.AreValuesEqual(value, this._canBeChosen))
                {
                    this._canBeChosen = value;
                    NotifyPropertyChanged("CanBeChosen");
                }
            }
        }

        /// <summary>
        /// Read-only here; within this class it is set only by the parent-taking constructor.
        /// </summary>
        public WorkOrderStatus Parent
        {
            get { return _parent; }
        }

        public virtual WorkOrderStatusCollection Statuses
        {
            get
            {
                // Runs on every read, before the cache check, so the underlying list is loaded
                // before the wrapper is returned.
                _helper.LoadCollection("_statuses", this);
                if (_statusesCollection == null)
                {
                    // Passes this status and the field name "_parent" so the inner collection
                    // receives the owner and the name of the field that links a child to it.
                    _statusesCollection = new WorkOrderStatusCollection(_statuses, this, "_parent");
                }
                return _statusesCollection;
            }
        }

        public WorkOrderSystemStatus SystemStatus
        {
            get
            {
                // Looks only one level up, so a grandchild takes its parent's Id, not the root's.
                if (this._parent != null)
                {
                    // Enum.ToObject accepts any integer, so an Id with no matching member still
                    // yields a value. For example, a child of the status with Id 2 reports
                    // underlying value 2.
                    return (WorkOrderSystemStatus)Enum.ToObject(typeof(WorkOrderSystemStatus), _parent.Id);
                }
                else
                {
                    // A top-level status that was never saved still has Id -1, so it reports -1
                    // here.
                    return (WorkOrderSystemStatus)Enum.ToObject(typeof(WorkOrderSystemStatus), _id);
                }
            }
        }

        /// <summary>
        /// Saved objects are matched by Id. When either side has Id 0 or less they are matched by
        /// Name, so two such statuses with the same name count as equal.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj != null && obj is WorkOrderStatus)
            {
                // Two unsaved statuses whose Names are both null compare equal as well.
                if (this.Id <= 0 || ((WorkOrderStatus)obj).Id <= 0)
                    return this.Name == ((WorkOrderStatus)obj).Name;
                return this.Id == ((WorkOrderStatus)obj).Id;
            }
            return false;
        }

        public override int GetHashCode()
        {
            // Id and Name can both change, and Equals switches between them. A constant hash is
            // the only way to keep equal objects with equal hashes under both rules.
            return 0;
        }

        public override string ToString()
        {
            // Uses Name rather than Id, so an unnamed status prints "WorkOrderStatus:".
            return "WorkOrderStatus:" + this.Name;
        }

        #region IEditableObject Members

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

        #endregion IEditableObject Members

        #region Events Delegate

        private void NotifyPropertyChanged(string eventInformation)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(eventInformation));
            }
        }
        #endregion Events Delegate
    }

}
