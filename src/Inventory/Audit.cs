using System;
using BrariVan.Rules.Attributes;
using BrariVan.Core.BOM.Inventory;
using BrariVan.Core.DataAccess;
using System.ComponentModel;
using System.Collections;
using System.Collections.Generic;
using BrariVan.Utility.Common;
using BrariVan.Utility.Filter;
using BrariVan.Core.BOM.Security;
using BrariVan.Core.BOM.Common;
using DevExpress.Xpo;

namespace BrariVan.Core.BOM.Inventory
{
    /// <summary>
    /// Base class for all the Audit object
    /// </summary>
    /// <remarks>
    /// Audit object is for Audit
    /// 
    /// </remarks>
    [Serializable, GenerateDAO(true)]
    public class Audit : LazyPersistentObject, INotifyPropertyChanged, IEditableObject, IBOMObjectWithId
    {
        private EditableObjectHelper _editableObjectHelper;
        private LazyLoaderHelper helper;

        #region Contructors
        /// <summary>
        /// Default constructor
        /// </summary>
        public Audit() : base()
        {
            _editableObjectHelper = new EditableObjectHelper(this);
            // The lazy loader is bound to this instance and used by FileCaptures to fill the
            // backing list on access.
            helper = new LazyLoaderHelper(this);
        }
        #endregion // Contructors

        #region Properties

        private int _id;
        [PersistentProperty()]
        public virtual int Id
        {
            get
            {
                return _id;
            }
        }

        /// <summary>
        /// Required by the not-null rule, yet there is no setter, so the value has to come from
        /// persistence.
        /// </summary>
        private Inventory.Asset _asset;
        [PersistentProperty(), RuleNotNull(ErrorKeyFormat = ErrorHelper.RULE_KEY_NOT_NULL_NOTEMPTY_FORMAT)]
        public virtual Inventory.Asset Asset
        {
            get
            {
                return _asset;
            }
        }

        private DateTime _auditDate;
        [PersistentProperty()]
        public virtual DateTime AuditDate
        {
            // The stored value is turned to local time on every read.
            get
            {
                return _auditDate.ToLocalTime();
            }
         
            set
            {
                // The incoming local value is compared with the stored form read back in local time,
                // so the check sees a change only when the moment differs.
                if ( !ValueUtility.AreValuesEqual(value, AuditDate) )
                {
                    // The data access object decides the stored form of the date and is disposed
                    // straight after the conversion.
                    using (DataAccess.DataAccess dataAccess = DataAccessFactory.GetInstance())
                    {
                        _auditDate = dataAccess.ToStoredDateTime(value);
                    }
                    NotifyPropertyChanged("AuditDate");
                }
            }
            
        
        }

        private Int32 _counter;
        [PersistentProperty()]
        public Int32 Counter
        {
            get
            {
                return _counter;
            }
         
            set
            {
                if ( !ValueUtility.AreValuesEqual(value, _counter) )
                {
                    _counter = value;
                    NotifyPropertyChanged("Counter");
                }
            }
        }

        private Int32? _license;
        [PersistentProperty()]
        public virtual Int32? License
        {
            get
            {
                return _license;
            }
            
            set
            {
                if ( !ValueUtility.AreValuesEqual(value, _license) )
                {
                    _license = value;
                    NotifyPropertyChanged("License");
                }
            }
        }

        private AuditDataStorage _auditDataType;
        [PersistentProperty]
        public virtual AuditDataStorage AuditDataType
        {
            get
            {
                return _auditDataType;
            }
            
            set
            {
                if ( !ValueUtility.AreValuesEqual(value, _auditDataType) )
                {
                    _auditDataType = value;
                    NotifyPropertyChanged("AuditDataType");
                }
            }
        }
        #endregion // Properties

        #region Properties - Children
      
        /// <summary>
        /// Created empty here and filled by the lazy loader on the first read of FileCaptures.
        /// </summary>
        private IList _fileCaptures = new ArrayList();      
      
        /// <summary>
        /// Gets the collection of subordinate <see cref="CapturedFile"/> objects.
        /// </summary>
        /// <value>Collection of subordinate <see cref="CapturedFile"/> objects</value>
        private CapturedFileCollection _fileCapturesCollection;      
        public virtual CapturedFileCollection FileCaptures
        {
            get
            {
                // Called on every access before the wrapper is built, so the wrapper always sits
                // over the loaded list.
                helper.LoadCollection("_fileCaptures", this);
                if ( _fileCapturesCollection == null )
                {
                    // "_audit" tells the collection which field of each added CapturedFile to
                    // point back at this audit.
                    _fileCapturesCollection = new CapturedFileCollection(_fileCaptures, this, "_audit");
                }
                return _fileCapturesCollection;
            }
        }

        private PropertySnapShot _propertySnapShot;
        [Persistent]
        public PropertySnapShot PropertySnapShot
        {
            get
            {
                // Built once from PropertyValues and cached; it stays null as long as
                // PropertyValues is null.
                if (_propertySnapShot == null && PropertyValues != null)
                {
                    _propertySnapShot = new PropertySnapShot(PropertyValues);
                }
                return _propertySnapShot;
            }
        }

        private PropertyValueCollection _propertyValuesCollection;
        public PropertyValueCollection PropertyValues
        {
            get
            {
                return _propertyValuesCollection;
            }
            set
            {
                _propertyValuesCollection = value;
                // Clearing the cached snapshot makes the next read rebuild it from the new values.
                _propertySnapShot = null;      
            }
        }


        private PropertyValueCollection _editedPropertyValuesCollection;
        public PropertyValueCollection EditedPropertyValues
        {
            get
            {
                if (_editedPropertyValuesCollection == null)
                {
                    // Created on first read so callers can add to it without a null check.
                    _editedPropertyValuesCollection = new PropertyValueCollection();
                }
                return _editedPropertyValuesCollection;
            }
        }
        #endregion // Properties - Children

        #region Cloning stuff
        /// <summary>
        /// Create an exact copy of the <see cref="Audit"/>. Automatically performs a deep clone
        /// </summary>
        /// <returns>the cloned object</returns>
        public Audit Clone()
        {
            // just call the parent and default to a deep clone
            return Clone(true, false);
        }

        /// <summary>
        /// Create an exact copy of the <see cref="Audit"/>. Has the ability to deep clone, or shallow clone.
        /// </summary>
        /// <param name="deepClone">Boolean value indicating whether or not to perform a deep clone. true = deep clone     false = shallow clone</param>
        /// <returns>the cloned object</returns>
        public Audit Clone(Boolean deepClone)
        {
            // call the parent method
            return Clone(deepClone, false);
        }

        /// <summary>
        /// Create an exact copy of the <see cref="Audit"/>. Has the ability to deep clone, or shallow clone, and also 
        /// the ability to dictate if the Id should be cleared. This is useful for instances where you hope to re-save the cloned
        /// object
        /// </summary>
        /// <param name="deepClone">Boolean value indicating whether or not to perform a deep clone. true = deep clone     false = shallow clone</param>
        /// <param name="clearId">Boolean value indicating whether or not to clear the Id property during the clone operation. true = clear Id     false = leaves the Id intact</param>
        /// <returns>the cloned object</returns>
        public Audit Clone(Boolean deepClone, Boolean clearId)
        {
            Audit objToCloneInto = new Audit();

            // Keep the Id unless the flag has been set. Clearing it primarly allows the user of 
            // the clone method to re-save the object as a new record.
            if (!clearId)
            {
                objToCloneInto._id = _id;
            }

            // Asset, PropertyValues and EditedPropertyValues are not copied, so the clone has no
            // asset and no property values.
            objToCloneInto._auditDate = _auditDate;
            objToCloneInto._license = _license;
            objToCloneInto._auditDataType = _auditDataType;
            objToCloneInto._counter = _counter;

            // A shallow clone shares the same file list and wrapper, so adding to either audit's
            // files changes both.
            if (!deepClone)
            {
                // dont deep clone - support shallow clone
                objToCloneInto._fileCaptures = this._fileCaptures;
                objToCloneInto._fileCapturesCollection = this._fileCapturesCollection;
            }
            else
            {
                // Reading FileCaptures loads the files lazily before they are copied, and each
                // copy gets the same deep and id flags.
                if (this.FileCaptures != null)
                {
                    foreach (CapturedFile capturedFile in this.FileCaptures)
                    {
                        // Adding through the clone's collection sets each copied file's
                        // back-reference to the clone, not the original.
                        objToCloneInto.FileCaptures.Add((CapturedFile)capturedFile.Clone(deepClone, clearId));
                    }
                }
            }

            return objToCloneInto;
        }
        #endregion // Cloning stuff

        // UI EVENT NOTIFICATION
        [NonSerialized]
        private System.ComponentModel.PropertyChangedEventHandler obj_dot_changed_event;

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                System.ComponentModel.PropertyChangedEventHandler handler = obj_dot_changed_event;
                System.ComponentModel.PropertyChangedEventHandler prev_handler;
                do
                {
                    prev_handler = handler;
                    System.ComponentModel.PropertyChangedEventHandler next_handler = (System.ComponentModel.PropertyChangedEventHandler)System.Delegate.Combine(prev_handler, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref obj_dot_changed_event, next_handler, prev_handler);
                }
                while (handler != prev_handler);
            }
            remove
            {
                System.ComponentModel.PropertyChangedEventHandler handler = obj_dot_changed_event;
                System.ComponentModel.PropertyChangedEventHandler prev_handler;
                do
                {
                    prev_handler = handler;
                    System.ComponentModel.PropertyChangedEventHandler next_handler = (System.ComponentModel.PropertyChangedEventHandler)System.Delegate.Remove(prev_handler, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref obj_dot_changed_event, next_handler, prev_handler);
                }
                while (handler != prev_handler);
            }
        }

        private void NotifyPropertyChanged(String eventInformation)
        {
            if (obj_dot_changed_event != null)
                obj_dot_changed_event(this, new System.ComponentModel.PropertyChangedEventArgs(eventInformation));
        }
        // END UI EVENT NOTIFICATION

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
    }
}
