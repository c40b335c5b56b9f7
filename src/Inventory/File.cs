using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using BrariVan.Utility.Common;
using BrariVan.Core.DataAccess;
using BrariVan.Core.BOM.Inventory;

namespace BrariVan.Core.BOM.Inventory
{
    /// <summary>
    /// This is a known file record and the owner of its AuditedFile entries. Unlike the other
    /// inventory objects, it derives from LazyPersistentObject.
    /// </summary>
    [Serializable()]
    [GenerateDAO(true)]
    public class File : LazyPersistentObject, INotifyPropertyChanged, IEditableObject, IBOMObjectWithId
    {
        #region Private Members
        private EditableObjectHelper _editableObjectHelper;
        /// <summary>
        /// The helper is kept per instance and is not copied by Clone.
        /// </summary>
        private LazyLoaderHelper helper;

        /// <summary>
        /// (NHibernate identifer field) File ID.
        /// </summary>
        private int _id;
        /// <summary>
        /// File Name.
        /// </summary>
        private string _name;
        /// <summary>
        /// File Size.
        /// </summary>
        private decimal _size;
        /// <summary>
        /// File SoftwareCategorization.
        /// </summary>
        private SoftwareCategorization _softwareCategorization;
        /// <summary>
        /// File Description.
        /// </summary>
        private string _description;
        /// <summary>
        /// File Version.
        /// </summary>
        private string _version;
        /// <summary>
        /// File Vendor.
        /// </summary>
        private string _vendor;
        /// <summary>
        /// File ProductName.
        /// </summary>
        private string _productName;
        /// <summary>
        /// File ProductVersion.
        /// </summary>
        private string _productVersion;
        /// <summary>
        /// File Extension.
        /// </summary>
        private string _extension;
        /// <summary>
        /// File LicensedCount.
        /// </summary>
        private Nullable<int> _licensedCount;
        #endregion  Private Members

        #region INotifyPropertyChanged members

        /// <summary>
        /// Handlers are not serialized, so a deserialized File starts with no subscribers.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        #endregion //INotifyPropertyChanged members
        // Owned (by-value holding) collection(s) follow...
        private IList _auditedFiles = new ArrayList();

        #region Constructor(s)
        /// <summary>
        /// Default constructor.
        /// </summary>
        /// <remarks>
        /// Creates a new <see cref="BrariVan.Core.BOM.Inventory.File"/> instance.
        /// </remarks>
        public File()
        {
            _editableObjectHelper = new EditableObjectHelper(this);
            // The lazy loader helper is created after the editable object helper. Both are bound
            // to this instance.
            helper = new LazyLoaderHelper(this);
        }

        #endregion  Constructor(s)

        #region Public Methods
        #region Basic Accessors

        /// <summary>
        /// Returns File id identifier.
        /// </summary>
        public virtual int Id
        {
            get { return this._id; }
        }

        /// <summary>
        /// Gets or sets File Name.
        /// </summary>
        /// <value>File Name.</value>
        public virtual string Name
        {
            get
            { return this._name; }

            set
            {
                if (!ValueUtility.AreValuesEqual(value, this._name))
                {
                    _name = value;
                    NotifyPropertyChanged("Name");
                }
            }
        }

        /// <summary>
        /// Gets or sets File Size.
        /// </summary>
        /// <value>File Size.</value>
        public virtual decimal Size
        {
            get
            { return this._size; }

            set
            {
                // Setting an equal value raises no PropertyChanged, so bindings refresh only on a
                // real change.
                if (!ValueUtility.AreValuesEqual(value, this._size))
                {
                    _size = value;
                    NotifyPropertyChanged("Size");
                }
            }
        }

        /// <summary>
        /// Gets or sets File SoftwareCategorization.
        /// </summary>
        /// <value>File SoftwareCategorization.</value>
        public virtual SoftwareCategorization SoftwareCategorization
        {
            get
            { return this._softwareCategorization; }

            set
            {
                if (!ValueUtility.AreValuesEqual(value, this._softwareCategorization))
                {
                    _softwareCategorization = value;
                    NotifyPropertyChanged("SoftwareCategorization");
                }
            }
        }

        /// <summary>
        /// Gets or sets File Description.
        /// </summary>
        /// <value>File Description.</value>
        public virtual string Description
        {
            get
            { return this._description; }

            set
            {
                if (!ValueUtility.AreValuesEqual(value, this._description))
                {
                    _description = value;
                    NotifyPropertyChanged("Description");
                }
            }
        }

        /// <summary>
        /// Gets or sets File Version.
        /// </summary>
        /// <value>File Version.</value>
        public virtual string Version
        {
            get
            { return this._version; }

            set
            {
                if (!ValueUtility.AreValuesEqual(value, this._version))
                {
                    _version = value;
                    NotifyPropertyChanged("Version");
                }
            }
        }

        /// <summary>
        /// Gets or sets File Vendor.
        /// </summary>
        /// <value>File Vendor.</value>
        public virtual string Vendor
        {
            get
            { return this._vendor; }

            set
            {
                if (!ValueUtility.AreValuesEqual(value, this._vendor))
                {
                    _vendor = value;
                    NotifyPropertyChanged("Vendor");
                }
            }
        }

        /// <summary>
        /// Gets or sets File ProductName.
        /// </summary>
        /// <value>File ProductName.</value>
        public virtual string ProductName
        {
            get
            { return this._productName; }

            set
            {
                if (!ValueUtility.AreValuesEqual(value, this._productName))
                {
                    _productName = value;
                    NotifyPropertyChanged("ProductName");
                }
            }
        }

        /// <summary>
        /// Gets or sets File ProductVersion.
        /// </summary>
        /// <value>File ProductVersion.</value>
        public virtual string ProductVersion
        {
            get
            { return this._productVersion; }

            set
            {
                if (!ValueUtility.AreValuesEqual(value, this._productVersion))
                {
                    _productVersion = value;
                    NotifyPropertyChanged("ProductVersion");
                }
            }
        }

        /// <summary>
        /// Gets or sets File Extension.
        /// </summary>
        /// <value>File Extension.</value>
        public virtual string Extension
        {
            get
            { return this._extension; }

            set
            {
                if (!ValueUtility.AreValuesEqual(value, this._extension))
                {
                    _extension = value;
                    NotifyPropertyChanged("Extension");
                }
            }
        }

        /// <summary>
        /// Gets or sets File LicensedCount.
        /// </summary>
        /// <value>File LicensedCount.</value>
        public virtual Nullable<int> LicensedCount
        {
            get
            { return this._licensedCount; }

            set
            {
                if (!ValueUtility.AreValuesEqual(value, this._licensedCount))
                {
                    _licensedCount = value;
                    NotifyPropertyChanged("LicensedCount");
                }
            }
        }

        /// <summary>
        /// This is protected and virtual and returns the live list, not a copy, so changes made
        /// through it alter this File's entries.
        /// </summary>
        protected virtual IList AuditedFiles
        {
            get
            {
                return _auditedFiles;
            }
        }
        #endregion  Basic Accessors
        #region Clone

        /// <summary>
        /// Returns a deep copy of this instance.
        /// </summary>
        /// <returns>
        /// A new <see cref="BOM.Inventory.File"/> instance that is a
        /// deep copy of this instance.
        /// </returns>
        /// <seealso cref="Clone(Boolean)"/>
        /// <seealso cref="Clone(Boolean, Boolean)"/>
        public File Clone()
        {
            return Clone(true, false);
        }

        /// <summary>
        /// Control cloning.
        /// </summary>
        /// <param name="deepClone">
        /// If <b>true</b>, a deep copy of the object is made;
        /// otherwise a shallow copy is made.
        /// </param>
        /// <returns>
        /// A new <see cref="BOM.Inventory.File"/> instance that is a
        /// copy of this instance.
        /// </returns>
        /// <seealso cref="Clone()"/>
        /// <seealso cref="Clone(Boolean, Boolean)"/>
        public File Clone(bool deepClone)
        {
            return Clone(deepClone, false);
        }

        /// <summary>
        /// Control cloning.
        /// </summary>
        /// <param name="deepClone">
        /// If <b>true</b>, a deep copy of the object is made;
        /// otherwise a shallow copy is made.
        /// </param>
        /// <param name="clearId">
        /// If <b>true</b>, the cloned instance's id is not copied
        /// and the cloned instance will be a new BOM object
        /// that will be inserted into the database when its
        /// parent object is saved.
        /// </param>
        /// <returns>
        /// A new <see cref="BOM.Inventory.File"/> instance that is a
        /// copy of this instance.
        /// </returns>
        /// <seealso cref="Clone()"/>
        /// <seealso cref="Clone(Boolean)"/>
        public File Clone(bool deepClone, bool clearId)
        {
            // The new File gets its own empty list, so the entries added below belong only to the
            // clone.
            File newFile = new File();
            if (!clearId)
            {
                newFile._id = this._id;
            }
            // The clone sees the same id and field values, but property change events never fire
            // for these copies.
            newFile._name = this._name;
            newFile._size = this._size;
            newFile._softwareCategorization = this._softwareCategorization;
            newFile._description = this._description;
            newFile._version = this._version;
            newFile._vendor = this._vendor;
            newFile._productName = this._productName;
            newFile._productVersion = this._productVersion;
            newFile._extension = this._extension;
            newFile._licensedCount = this._licensedCount;
            // Each owned entry is cloned with the same deepClone and clearId flags, so a clone
            // made with clearId has entries without ids. Every item in the list must be an
            // AuditedFile, or the foreach cast throws InvalidCastException.
            foreach (AuditedFile auditedFilesEntry in _auditedFiles)
            {
                newFile._auditedFiles.Add(auditedFilesEntry.Clone(deepClone, clearId));
            }
            return newFile;
        }
        #endregion  Clone
        #region Begin Edit/Cancel Edit/End Edit

        /// <summary>
        /// Begins an edit on an object.
        /// </summary>
        /// <seealso cref="IEditableObject"/>
        public void BeginEdit()
        {
            _editableObjectHelper.BeginEdit();
        }

        /// <summary>
        /// Cancels an edit on an object.
        /// </summary>
        /// <seealso cref="IEditableObject"/>
        public void CancelEdit()
        {
            _editableObjectHelper.CancelEdit();
        }

        /// <summary>
        /// Ends an edit on an object.
        /// </summary>
        /// <seealso cref="IEditableObject"/>
        public void EndEdit()
        {
            _editableObjectHelper.EndEdit();
        }
        #endregion  Begin Edit/Cancel Edit/End Edit
        #region Property Changed Notification

        /// <summary>
        /// Sends a notification that an object has been changed.
        /// </summary>
        /// <param name="eventInformation">
        /// Information about this event.
        /// </param>
        private void NotifyPropertyChanged(String eventInformation)
        {
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(eventInformation));
            }
        }
        #endregion  Property Changed Notification
        #endregion  Public Methods
    }
}
