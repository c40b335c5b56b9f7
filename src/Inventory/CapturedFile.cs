using System;
using System.ComponentModel;
using BrariVan.Utility.Common;
using BrariVan.Core.BOM.Inventory;

namespace BrariVan.Core.BOM.Inventory
{
    /// <summary>
    /// This is a file captured during an audit. Audit has no setter, while Asset can be set.
    /// </summary>
    [Serializable()]
    [GenerateDAO(false)]
    public class CapturedFile : INotifyPropertyChanged, IEditableObject, IBOMObjectWithId
    {
        #region Private Members
        private EditableObjectHelper _editableObjectHelper;

        /// <summary>
        /// (NHibernate identifer field) CapturedFile ID.
        /// </summary>
        private int _id;
        /// <summary>
        /// CapturedFile Audit.
        /// </summary>
        private Audit _audit;
        /// <summary>
        /// CapturedFile Asset.
        /// </summary>
        private Asset _asset;
        /// <summary>
        /// CapturedFile FileName.
        /// </summary>
        private string _fileName;
        /// <summary>
        /// CapturedFile Data.
        /// </summary>
        private string _data;
        #endregion  Private Members

        #region INotifyPropertyChanged members

        /// <summary>
        /// Subscribers are not serialized with the object.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        #endregion //INotifyPropertyChanged members
        #region Constructor(s)
        /// <summary>
        /// Default constructor.
        /// </summary>
        /// <remarks>
        /// Creates a new <see cref="BrariVan.Core.BOM.Inventory.CapturedFile"/> instance.
        /// </remarks>
        public CapturedFile()
        {
            _editableObjectHelper = new EditableObjectHelper(this);
        }

        #endregion  Constructor(s)

        #region Public Methods
        #region Basic Accessors

        /// <summary>
        /// Returns CapturedFile id identifier.
        /// </summary>
        public virtual int Id
        {
            get { return this._id; }
        }

        /// <summary>
        /// Returns CapturedFile Audit.
        /// </summary>
        /// <value>CapturedFile Audit.</value>
        public virtual Audit Audit
        {
            get
            { return this._audit; }
        }

        /// <summary>
        /// Gets or sets CapturedFile Asset.
        /// </summary>
        /// <value>CapturedFile Asset.</value>
        public virtual Asset Asset
        {
            get
            { return this._asset; }

            set
            {
                // A changed Asset is stored and announced. Assigning an equal asset raises
                // nothing.
                if (!ValueUtility.AreValuesEqual(value, this._asset))
                {
                    _asset = value;
                    NotifyPropertyChanged("Asset");
                }
            }
        }

        /// <summary>
        /// Gets or sets CapturedFile FileName.
        /// </summary>
        /// <value>CapturedFile FileName.</value>
        public virtual string FileName
        {
            get
            { return this._fileName; }

            set
            {
                if (!ValueUtility.AreValuesEqual(value, this._fileName))
                {
                    _fileName = value;
                    NotifyPropertyChanged("FileName");
                }
            }
        }

        /// <summary>
        /// Gets or sets CapturedFile Data.
        /// </summary>
        /// <value>CapturedFile Data.</value>
        public virtual string Data
        {
            get
            { return this._data; }

            set
            {
                // The same change check applies to the captured data, so rewriting identical
                // content raises no event.
                if (!ValueUtility.AreValuesEqual(value, this._data))
                {
                    _data = value;
                    NotifyPropertyChanged("Data");
                }
            }
        }
        #endregion  Basic Accessors
        #region Clone

        /// <summary>
        /// Returns a deep copy of this instance.
        /// </summary>
        /// <returns>
        /// A new <see cref="BOM.Inventory.CapturedFile"/> instance that is a
        /// deep copy of this instance.
        /// </returns>
        /// <seealso cref="Clone(Boolean)"/>
        /// <seealso cref="Clone(Boolean, Boolean)"/>
        public CapturedFile Clone()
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
        /// A new <see cref="BOM.Inventory.CapturedFile"/> instance that is a
        /// copy of this instance.
        /// </returns>
        /// <seealso cref="Clone()"/>
        /// <seealso cref="Clone(Boolean, Boolean)"/>
        public CapturedFile Clone(bool deepClone)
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
        /// A new <see cref="BOM.Inventory.CapturedFile"/> instance that is a
        /// copy of this instance.
        /// </returns>
        /// <seealso cref="Clone()"/>
        /// <seealso cref="Clone(Boolean)"/>
        public CapturedFile Clone(bool deepClone, bool clearId)
        {
            // Clone copies only the id, file name and data. The clone's Audit and Asset are left
            // null.
            CapturedFile newCapturedFile = new CapturedFile();
            if (!clearId)
            {
                newCapturedFile._id = this._id;
            }
            //Notice: _audit is intentionally not copied.
            //Notice: _asset is intentionally not copied.
            newCapturedFile._data = this._data;
            newCapturedFile._fileName = this._fileName;
            return newCapturedFile;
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
