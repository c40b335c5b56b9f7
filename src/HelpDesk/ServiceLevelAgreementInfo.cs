/*
 * Service level agreement summary holding Identifier, IdentifierName and Summary. Each setter
 * raises PropertyChanged only on a real change, and editing is handed to an EditableObjectHelper.
 * Equality uses Id once both sides have a non-zero Id; otherwise it falls back to IdentifierName.
 * GetHashCode is constant, which keeps equal objects with equal hashes under either rule.
 */
using System;
using System.ComponentModel;
using DevExpress.Xpo;
using NHibernate;

using BrariVan.Utility.Common;

namespace BrariVan.Core.BOM.HelpDesk
{
    [Serializable]
    public class ServiceLevelAgreementInfo : IEditableObject, IBOMObjectWithId
    {
        #region Fields

        /// <summary>
        /// Built around this instance in both constructors; BeginEdit, CancelEdit and EndEdit only
        /// call into it.
        /// </summary>
        private EditableObjectHelper _editableObjectHelper;
        private int _id;
        private string _identifier;
        private string _identifierName;
        private string _summary;

        #endregion Fields

        #region Events

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        #endregion Events

        #region Constructors

        public ServiceLevelAgreementInfo()
        {
            this._editableObjectHelper = new EditableObjectHelper(this);
        }

        /// <summary>
        /// Fields are set directly, so building an instance raises no PropertyChanged events.
        /// </summary>
        public ServiceLevelAgreementInfo(string identifier, string identifierName, string summary)
        {
            this._editableObjectHelper = new EditableObjectHelper(this);
            this._identifier = identifier;
            this._identifierName = identifierName;
            this._summary = summary;
        }


        #endregion Constructors

        #region Properties

        /// <summary>
        /// This class has no setter for _id, so within it the value stays at 0, which Equals treats
        /// as unsaved.
        /// </summary>
        public virtual int Id
        {
            get { return this._id; }
        }

        public virtual string Identifier
        {
            get { return _identifier; }
            set 
            {
                // Skips both the assignment and the "Identifier" event when ValueUtility finds the
                // values equal.
                if (!ValueUtility.AreValuesEqual(value, this._identifier))
                {
                    this._identifier = value;
                    NotifyPropertyChanged("Identifier");
                }
            }
        }

        public virtual string IdentifierName
        {
            get { return _identifierName; }
            set 
            {
                // IdentifierName is the key Equals uses when an Id is 0, so changing it can change
                // which items this instance equals.
                if (!ValueUtility.AreValuesEqual(value, this._identifierName))
                {
                    this._identifierName = value;
                    NotifyPropertyChanged("IdentifierName");
                }
            }
        }

        public virtual string Summary
        {
            get { return _summary; }
            set 
            {
                if (!ValueUtility.AreValuesEqual(value, this._summary))
                {
                    this._summary = value;
                    NotifyPropertyChanged("Summary");
                }
            }

        }

        #endregion Properties

        #region Methods

        /// <summary>
        /// Instances that share an Id print the same text, e.g. "ServiceLevelAgreementInfo:0" for
        /// every unsaved one.
        /// </summary>
        public override string ToString()
        {
            return "ServiceLevelAgreementInfo:" + this.Id;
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

        #region Overrides

        public override bool Equals(object obj)
        {
            // Any object that is not a ServiceLevelAgreementInfo, including null, returns false.
            if (obj != null && obj is ServiceLevelAgreementInfo)
            {
                // Zero on either side switches the comparison to IdentifierName with string ==.
                // For example, Id 0 "Gold" equals Id 7 "Gold", but Id 3 and Id 7 never match even
                // if their names agree.
                if (this.Id == 0 || ((ServiceLevelAgreementInfo)obj).Id == 0)
                    return this.IdentifierName == ((ServiceLevelAgreementInfo)obj).IdentifierName;
                return this.Id == ((ServiceLevelAgreementInfo)obj).Id;
            }
            return false;
        }

        /// <summary>
        /// Returns the same value for every instance, since Equals may match by Id or by IdentifierName.
        /// </summary>
        public override int GetHashCode()
        {
            return 0;
        }

        #endregion Overrides

        #region Handle Events

        /// <summary>
        /// Raising is skipped when no handler is attached.
        /// </summary>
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
