using System;
using System.ComponentModel;

using BrariVan.Core.BOM.Administration;
using BrariVan.Core.BOM.Common;
using BrariVan.Core.BOM.SoftwareLicensing;



using BrariVan.Core.DataAccess;
using BrariVan.Framework.ErrorHandling;
using BrariVan.Utility.Filter;
using BrariVan.Utility.Common;

namespace BrariVan.Core.BOM.SoftwareLicensing
{
    /// <summary>
    /// The <c>SoftwareLicenseOriginInfo</c> represents the origin of a software license. Typical licenses could be OEM or Retail.
    /// </summary>
    [Serializable]
    public class SoftwareLicenseOriginInfo : IEditableObject, IBOMInfoObjectWithId, IBOMInfoObject, IIdentifiable<int>, IComboBoxObject
    {
        private EditableObjectHelper _editableObjectHelper;
        private int _id;
        private string _name;
        /// <summary>
        /// Holds the same soft-delete flag as SoftwareLicenseOrigin, so a view of an inactive
        /// origin reports IsActive false.
        /// </summary>
        private bool _isDeleted;
        /// <summary>
        /// Occurs when a property value changes.
        /// </summary>
        [field: NonSerialized()]
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Initializes a new instance of the <see cref="SoftwareLicenseOriginInfo"/> class.
        /// </summary>
        public SoftwareLicenseOriginInfo()
        {
            _editableObjectHelper = new EditableObjectHelper(this);
        }
        /// <summary>
        /// Gets the database generated id.
        /// </summary>
        /// <value>The id.</value>
        public virtual int Id
        {
            get
            {
                return _id;
            }
        }
        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        /// <value>The name.</value>
        public string Name
        {
            get
            {
                return _name;
            }
            set
            {
                if (!ValueUtility.AreValuesEqual(value, _name))
                {
                    // The event fires only when the name differs.
                    _name = value;
                    NotifyPropertyChanged("Name");
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is active.
        /// </summary>
        /// <value><c>true</c> if this instance is active; otherwise, <c>false</c>.</value>
        public bool IsActive
        {
            get
            {
                return !_isDeleted;
            }
            set
            {
                // Compared in its negated form so setting IsActive to its current value raises
                // nothing.
                if (!ValueUtility.AreValuesEqual(!value, _isDeleted))
                {
                    _isDeleted = !value;
                    NotifyPropertyChanged("IsActive");
                }
            }
        }
        /// <summary>
        /// Exposes the raw flag only to the persistence layer and subclasses.
        /// </summary>
        protected virtual bool IsDeleted
        {
            get
            {
                return _isDeleted;
            }
        }
        /// <summary>
        /// Returns a <see cref="T:System.String"/> that represents the current <see cref="T:System.Object"/>.
        /// </summary>
        /// <returns>
        /// A <see cref="T:System.String"/> that represents the current <see cref="T:System.Object"/>.
        /// </returns>
        public override string ToString()
        {
            return "SoftwareLicenseOriginInfo:" + this.Id;
        }
        /// <summary>
        /// Begins an edit on an object.
        /// </summary>
        public void BeginEdit()
        {
            _editableObjectHelper.BeginEdit();
        }
        /// <summary>
        /// Discards changes since the last <see cref="M:System.ComponentModel.IEditableObject.BeginEdit"/> call.
        /// </summary>
        public void CancelEdit()
        {
            _editableObjectHelper.CancelEdit();
        }
        /// <summary>
        /// Pushes changes since the last <see cref="M:System.ComponentModel.IEditableObject.BeginEdit"/> or <see cref="M:System.ComponentModel.IBindingList.AddNew"/> call into the underlying object.
        /// </summary>
        public void EndEdit()
        {
            _editableObjectHelper.EndEdit();
        }
        /// <summary>
        /// Notifies the property changed.
        /// </summary>
        /// <param name="eventInformation">The event information.</param>
        private void NotifyPropertyChanged(string eventInformation)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(eventInformation));
            }
        }
    }
}
