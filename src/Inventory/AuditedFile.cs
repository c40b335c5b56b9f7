using System;
using BrariVan.Utility.Common;
using BrariVan.Utility.Filter;
using BrariVan.Core.BOM.Common;
using BrariVan.Core.DataAccess;
using System.ComponentModel;
using System.Collections.Generic;
using DevExpress.Xpo;
using BrariVan.Rules.Attributes;
using BrariVan.Core.BOM.Inventory;

namespace BrariVan.Core.BOM.Inventory
{
    /// <summary>
    /// Base class for all the AuditedFile object
    /// </summary>
    /// <remarks>
    /// AuditedFile object is for list of audited file
    /// 
    /// </remarks>
    [Serializable, GenerateDAO(true)]
    public class AuditedFile : INotifyPropertyChanged, IEditableObject, IBOMObjectWithId
    {
        private EditableObjectHelper _editableObjectHelper;

        #region Contructors
        /// <summary>
        /// Default constructor
        /// </summary>
        public AuditedFile()
        {
            _editableObjectHelper = new EditableObjectHelper(this);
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
        /// The not-null rule applies but there is no setter, so the asset can only come from
        /// loading or cloning.
        /// </summary>
        private Inventory.Asset _asset;
        [RuleNotNull(ErrorKeyFormat = ErrorHelper.RULE_KEY_NOT_NULL_NOTEMPTY_FORMAT)]
        [PersistentProperty(IsLoadingCascaded = true)]
        public virtual Inventory.Asset Asset
        {
            get
            {
                return _asset;
            }
        }

        private Inventory.File _file;
        [PersistentProperty(IsLoadingCascaded = true)]
        public virtual Inventory.File File
        {
            get
            {
                return _file;
            }
            set
            {
                if (!ValueUtility.AreValuesEqual(value, _file))
                {
                    _file = value;
                    NotifyPropertyChanged("File");
                }
            }
        }

        private Inventory.SoftwareStatusCategorization _softwareStatusCategorization;
        [PersistentProperty(IsLoadingCascaded = true)]
        public virtual Inventory.SoftwareStatusCategorization SoftwareStatusCategorization
        {
            get
            {
                return _softwareStatusCategorization;
            }
            set
            {
                if (!ValueUtility.AreValuesEqual(value, _softwareStatusCategorization))
                {
                    _softwareStatusCategorization = value;
                    NotifyPropertyChanged("SoftwareStatusCategorization");
                }
            }
        }

        private DateTime? _statusDate;
        [PersistentProperty()]
        public virtual DateTime? StatusDate
        {
            get
            {
                // The value is kept in the stored form and handed out as local time; null passes
                // through unchanged.
                if (_statusDate.HasValue && _statusDate != null)
                {
                    return _statusDate.Value.ToLocalTime();
                }
                else
                {
                    return _statusDate;
                }
            }
            set
            {
                if (!ValueUtility.AreValuesEqual(value, StatusDate))
                {
                    if (value.HasValue && value != null)
                    {
                        // Non-null values go through the data access conversion, and the data
                        // access object is disposed right after.
                        using (DataAccess.DataAccess dataAccess = DataAccessFactory.GetInstance())
                        {
                            _statusDate = dataAccess.ToStoredDateTime(DateUtility.ConvertNullableDateTime(value));
                        }
                    }
                    else
                    {
                        // Null is stored as is, which clears the date.
                        _statusDate = value;
                    }
                    NotifyPropertyChanged("StatusDate");
                }
            }

        }
        
       private string _filePath;
       [PersistentProperty(), StringLength(255)]
       public virtual string FilePath
       {
          get
          {
             return _filePath;
          }
          set
          {
             if ( !ValueUtility.AreValuesEqual(value, _filePath) )
             {
                _filePath = value;
                NotifyPropertyChanged("FilePath");
             }
          }
       }
       
       private string _authorized;
       [PersistentProperty(), StringLength(255)]
       public virtual string Authorized
       {
          get
          {
             return _authorized;
          }
          set
          {
             if ( !ValueUtility.AreValuesEqual(value, _authorized) )
             {
                _authorized = value;
                NotifyPropertyChanged("Authorized");
             }
          }
       }
        #endregion // Properties

        #region Cloning stuff
        /// <summary>
        /// Create an exact copy of the <see cref="AuditedFile"/>. Automatically performs a deep clone
        /// </summary>
        /// <returns>the cloned object</returns>
        public AuditedFile Clone()
        {
            // just call the parent and default to a deep clone
            return Clone(true, false);
        }

        /// <summary>
        /// Create an exact copy of the <see cref="AuditedFile"/>. Has the ability to deep clone, or shallow clone.
        /// </summary>
        /// <param name="deepClone">Boolean value indicating whether or not to perform a deep clone. true = deep clone     false = shallow clone</param>
        /// <returns>the cloned object</returns>
        public AuditedFile Clone(Boolean deepClone)
        {
            // call the parent method
            return Clone(deepClone, false);
        }

        /// <summary>
        /// Create an exact copy of the <see cref="AuditedFile"/>. Has the ability to deep clone, or shallow clone, and also 
        /// the ability to dictate if the Id should be cleared. This is useful for instances where you hope to re-save the cloned
        /// object
        /// </summary>
        /// <param name="deepClone">Boolean value indicating whether or not to perform a deep clone. true = deep clone     false = shallow clone</param>
        /// <param name="clearId">Boolean value indicating whether or not to clear the Id property during the clone operation. true = clear Id     false = leaves the Id intact</param>
        /// <returns>the cloned object</returns>
        public AuditedFile Clone(Boolean deepClone, Boolean clearId)
        {
            // deepClone is ignored.
            AuditedFile objToCloneInto = new AuditedFile();

            // Keep the Id unless the flag has been set. Clearing it primarly allows the user of 
            // the clone method to re-save the object as a new record.
            if (!clearId)
            {
                objToCloneInto._id = _id;
            }

            // Asset, File and SoftwareStatusCategorization are shared by reference with the original.
            objToCloneInto._asset = this._asset;
            objToCloneInto._file = this._file;
            objToCloneInto._softwareStatusCategorization = this._softwareStatusCategorization;
            objToCloneInto._statusDate = this._statusDate;
            objToCloneInto._filePath = this._filePath;
            objToCloneInto._authorized = this._authorized;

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
