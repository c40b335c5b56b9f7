/*
 * Models a named approval workflow with an id, a name and a localized name. Name changes raise
 * PropertyChanged through the same compare-then-notify pattern as the other business objects.
 * Editing calls go to an EditableObjectHelper created in the constructor, and Clone builds a new
 * instance by assigning fields directly.
 */
using System;
using System.ComponentModel;
using BrariVan.Core.DataAccess;
using BrariVan.Utility.Common;

namespace BrariVan.Core.BOM.ChangeManagement
{
    [GenerateDAO(true)]
    public class ApprovalWorkflow : IClonableBOMObject, IEditableObject, IBOMObjectWithId, INotifyPropertyChanged
    {
        #region Properties

        private EditableObjectHelper _editableObjectHelper;

        private int _id;

        private string _name;
        private string _localizedName;
        #endregion

        #region Constructors

        public ApprovalWorkflow()
        {
            // Each instance owns its helper, and the three IEditableObject methods below forward
            // to it.
            _editableObjectHelper = new EditableObjectHelper(this);
        }
        #endregion

        #region IBOMObject Members

        /// <summary>
        /// Has no setter; Clone is the only code here that assigns _id.
        /// </summary>
        public virtual int Id
        {
            get
            {
                return _id;
            }
        }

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
                    _name = value;
                    NotifyPropertyChanged("Name");
                }
            }
        }

        public string LocalizedName
        {
            get
            {
                return _localizedName;
            }
            set
            {
                // Unlike Name, a change here updates the field without raising PropertyChanged.
                if (!ValueUtility.AreValuesEqual(value, _localizedName))
                {
                    _localizedName = value;
                }
            }
        }
        #endregion

        #region Method Overrides

        public override string ToString()
        {
            // For example, Id 7 gives "ApprovalWorkFlow:7".
            return "ApprovalWorkFlow:" + Id.ToString();
        }
        #endregion

        #region IClonableBOMObject Members

        public object Clone()
        {
            // Passes deepClone as true and keeps the id.
            return Clone(true);
        }

        public object Clone(bool deepClone)
        {
            return Clone(deepClone, false);
        }

        /// <summary>
        /// The copy receives _name and, unless clearId is true, _id. _localizedName is not copied,
        /// so the clone's LocalizedName is null. Fields are assigned directly, so no events fire on
        /// the copy.
        /// </summary>
        public object Clone(bool deepClone, bool clearId)
        {
            ApprovalWorkflow approvalWorkflow = new ApprovalWorkflow();

            if (!clearId)
                approvalWorkflow._id = _id;

            approvalWorkflow._name = _name;

            return approvalWorkflow;
        }
        #endregion

        #region IEditableObject Members
        /// <summary>
        /// <see cref="System.ComponentModel.IEditableObject BeginEdit()"/>
        /// </summary>
        public void BeginEdit()
        {
            _editableObjectHelper.BeginEdit();
        }
        /// <summary>
        /// <see cref="System.ComponentModel.IEditableObject CancelEdit()"/>
        /// </summary>
        public void CancelEdit()
        {
            _editableObjectHelper.CancelEdit();
        }
        /// <summary>
        /// <see cref="System.ComponentModel.IEditableObject EndEdit()"/>
        /// </summary>
        public void EndEdit()
        {
            _editableObjectHelper.EndEdit();
        }
        #endregion


        #region INotifyPropertyChanged Members

        /// <summary>
        /// <see cref="INotifyPropertyChanged.PropertyChanged"/>
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        private void NotifyPropertyChanged(String eventInformation)
        {
            if (PropertyChanged != null)
            {
                // Invoked only when at least one handler is attached, because raising a null event
                // would throw a NullReferenceException.
                PropertyChanged(this, new PropertyChangedEventArgs(eventInformation));
            }
        }
        #endregion
    }
}
