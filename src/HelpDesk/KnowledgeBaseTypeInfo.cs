/*
 * Lightweight knowledge-base type record with an Id and a Name. Name changes raise
 * PropertyChanged, and BeginEdit, CancelEdit and EndEdit are handed to an EditableObjectHelper
 * built around the instance. No setter is declared for Id.
 */
using System;
using System.ComponentModel;
using DevExpress.Xpo;
using NHibernate;

using BrariVan.Core.DataAccess;
using BrariVan.Utility.Common;

namespace BrariVan.Core.BOM.HelpDesk
{
    [Serializable]
    public class KnowledgeBaseTypeInfo : INotifyPropertyChanged, IEditableObject, IBOMInfoObjectWithId
    {
        #region Fields

        /// <summary>
        /// Created in both constructors with this instance, so the IEditableObject methods can rely
        /// on it being non-null.
        /// </summary>
        private EditableObjectHelper _editableObjectHelper;
        private int _id;
        private string _name;

        #endregion Fields
        
        #region Events

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        #endregion Events

        #region Constructors

        public KnowledgeBaseTypeInfo()
        {
            this._editableObjectHelper = new EditableObjectHelper(this);
        }

        /// <summary>
        /// Assigns the field directly, so no PropertyChanged is raised while constructing.
        /// </summary>
        public KnowledgeBaseTypeInfo(string name)
        {
            this._editableObjectHelper = new EditableObjectHelper(this);
            this._name = name;
        }


        #endregion Constructors

        #region Properties

        /// <summary>
        /// Code in this class never assigns _id, so within it the value stays at its default of 0.
        /// </summary>
        public virtual int Id
        {
            get { return this._id; }
        }

        public virtual string Name
        {
            get { return _name; }
            set
            {
                // Assigns and notifies only when ValueUtility reports a difference, so setting the
                // same name twice raises a single "Name" event.
                if (!ValueUtility.AreValuesEqual(value, this._name))
                {
                    this._name = value;
                    NotifyPropertyChanged("Name");
                }
            }
        }

        #endregion Properties

        #region Methods

        public override string ToString()
        {
            // Two instances that both have Id 0 print the same text, "KnowledgeBaseTypeInfo:0".
            return "KnowledgeBaseTypeInfo:" + this.Id;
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
