using System;
using System.ComponentModel;

using BrariVan.Core.BOM.Administration;
using BrariVan.Core.BOM.Common;
using BrariVan.Core.BOM.SoftwareLicensing;



using BrariVan.Core.DataAccess;
using BrariVan.Framework.ErrorHandling;
using BrariVan.Utility.Filter;
using BrariVan.Utility.Common;
using BrariVan.Core.FileStorage;

namespace BrariVan.Core.BOM.SoftwareLicensing
{
    /// <summary>
    /// The <c>SoftwareLicenseInfo</c> represents a license that is an authorization given by a software vendor to use the software on a given number of computers, term or domain.
    /// </summary>
    [Serializable]
    public class SoftwareLicenseInfo : IEditableObject, IBOMInfoObjectWithId, IBOMInfoObject, IIdentifiable<int>, IComboBoxObject
    {
        /// <summary>
        /// Gives this lightweight view the same BeginEdit, CancelEdit and EndEdit rollback support
        /// as the full license.
        /// </summary>
        private EditableObjectHelper _editableObjectHelper;
        /// <summary>
        /// Created for the lazy loader pattern shared with the full object, though this type holds
        /// no lazy collections.
        /// </summary>
        private LazyLoaderHelper _helper;
        private int _id;
        private string _description;
        /// <summary>
        /// Occurs when a property value changes.
        /// </summary>
        [field: NonSerialized()]
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Initializes a new instance of the <see cref="SoftwareLicenseInfo"/> class.
        /// </summary>
        public SoftwareLicenseInfo()
        {
            // The helper is built in the constructor so every instance can start an edit.
            _editableObjectHelper = new EditableObjectHelper(this);
            _helper = new LazyLoaderHelper(this);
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
        /// Gets or sets the description.
        /// </summary>
        /// <value>The description.</value>
        public string Description
        {
            get
            {
                return _description;
            }
            set
            {
                // The event is raised only when the description really changes.
                if (!ValueUtility.AreValuesEqual(value, _description))
                {
                    _description = value;
                    NotifyPropertyChanged("Description");
                }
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
            // The prefix tells this view apart from a full SoftwareLicense that has the same id.
            return "SoftwareLicenseInfo:" + this.Id;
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
            // This class raises PropertyChanged without declaring INotifyPropertyChanged, so
            // binding code that relies on that interface will not see the changes.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(eventInformation));
            }
        }
    }
}
