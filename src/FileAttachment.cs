/*
 * Holds the name of a file attached to an Asset, raising PropertyChanged when the name changes and
 * passing BeginEdit, CancelEdit and EndEdit on to an EditableObjectHelper built in each
 * constructor. The owning asset lives in the internal _asset field, which Clone either shares or
 * leaves unset.
 */
using System;

using BrariVan.Core.BOM.Inventory;
using BrariVan.Utility.Common;

namespace BrariVan.Core.BOM
{
    #region FileAttachment Class
    /// <summary>
    /// Represents a file that has been attached to an <see cref="Asset"/>
    /// </summary>
    [Serializable]
    public class FileAttachment : IClonableBOMObject, System.ComponentModel.IEditableObject
    {
        #region Constructors
        /// <summary>
        /// Creates a new instance of <see cref="FileAttachment"/>
        /// </summary>
        public FileAttachment()
        {
            _editableObjectHelper = new EditableObjectHelper(this);
        }

        /// <summary>
        /// Creates a new instance of <see cref="FileAttachment"/>
        /// </summary>
        public FileAttachment(String name)
        {
            _editableObjectHelper = new EditableObjectHelper(this);
            // The field is set directly, so constructing with a name raises no PropertyChanged.
            _name = name;
        }
        #endregion

        #region Public Properties
        /// <summary>
        /// The id is read from the owning asset, so _asset must be set first; an unowned
        /// attachment, such as one cloned with clearId true, throws a NullReferenceException here.
        /// </summary>
        public virtual Int32 OwnerId { get { return _asset.Id; } }

        public virtual String Name
        {
            get
            {
                return _name;
            }
            set
            {
                // The event is raised only when ValueUtility.AreValuesEqual reports a difference,
                // so assigning the current name again notifies no one.
                if (!ValueUtility.AreValuesEqual(value, _name))
                {
                    _name = value;
                    NotifyPropertyChanged("Name");
                }
            }
        }
        #endregion

        #region IClonableBOMObject Members
        public Object Clone()
        {
            return Clone(true, false);
        }

        public Object Clone(bool deepClone)
        {
            return Clone(deepClone, false);
        }

        /// <summary>
        /// The copy gets its own EditableObjectHelper from the constructor. With clearId false it
        /// shares the same Asset reference, so both attachments report one OwnerId; with clearId
        /// true its _asset stays null. Clone() and Clone(deepClone) both keep the asset.
        /// </summary>
        public Object Clone(bool deepClone, bool clearId)
        {
            FileAttachment fa = new FileAttachment();

            if (clearId == false)
            {
                fa._asset = this._asset;
            }

            fa._name = this._name;

            return fa;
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
        /// The field target keeps event subscribers out of the serialized attachment.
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
        EditableObjectHelper _editableObjectHelper;

        private String _name;
        internal Asset _asset;
        #endregion
    }
    #endregion
}
