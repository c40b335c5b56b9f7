/*
 * Read-only summary of a knowledge-base solution exposing Id, Summary, KnowledgeBaseType and
 * State. IsPrivate is derived from State. No property has a setter, and the editing calls are
 * handed to an EditableObjectHelper built around the instance.
 */
using System;
using System.ComponentModel;
using DevExpress.Xpo;
using NHibernate;

using BrariVan.Core.BOM.Security;
using BrariVan.Core.DataAccess;
using BrariVan.Utility.Filter;
using BrariVan.Utility.Common;
using BrariVan.Core.FileStorage;


namespace BrariVan.Core.BOM.HelpDesk
{
    [Serializable]
    public class SolutionInfo : IEditableObject, IBOMInfoObjectWithId
    {
        #region Fields

        /// <summary>
        /// Created with this instance in both constructors; the three IEditableObject methods only
        /// call into it.
        /// </summary>
        private EditableObjectHelper _editableObjectHelper;
        private int _id;
        private string _summary;
        private KnowledgeBaseType _knowledgeBaseType;
        private SolutionStateType _state;

        #endregion Fields

        #region Events

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        #endregion Events

        #region Constructors

        public SolutionInfo()
        {
            this._editableObjectHelper = new EditableObjectHelper(this);
        }

        /// <summary>
        /// The summary is stored directly, so construction raises no PropertyChanged event.
        /// </summary>
        public SolutionInfo(string summary)
        {
            this._editableObjectHelper = new EditableObjectHelper(this);
            this._summary = summary;
        }


        #endregion Constructors

        #region Properties

        /// <summary>
        /// Code in this class never assigns _id, so it reads as 0 here unless the field is filled
        /// from outside the class.
        /// </summary>
        public virtual int Id
        {
            get { return this._id; }
        }

        public virtual string Summary
        {
            get { return _summary; }
        }

        /// <summary>
        /// This class never assigns _knowledgeBaseType, so it stays null unless the field is filled
        /// from outside the class.
        /// </summary>
        public virtual KnowledgeBaseType KnowledgeBaseType
        {
            get { return _knowledgeBaseType; }
        }

        /// <summary>
        /// Likewise never assigned in this class; an unfilled instance reports the enum's zero
        /// value.
        /// </summary>
        public virtual SolutionStateType State
        {
            get { return _state; }
        }

        /// <summary>
        /// True only when State equals SolutionStateType.Private; unlike the other properties it is
        /// not virtual.
        /// </summary>
        public bool IsPrivate
        {
            get { return this.State == SolutionStateType.Private; }
        }

        #endregion Properties

        #region Methods

        public override string ToString()
        {
            // Uses only the Id, so unsaved instances all print "SolutionInfo:0".
            return "SolutionInfo:" + this.Id;
        }

        #endregion Methods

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

        #region Handle Events

        private void NotifyPropertyChanged(string eventInformation)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(eventInformation));
            }
        }
        #endregion
    }
}
