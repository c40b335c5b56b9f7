/*
 * Holds one recorded error of a message: a code, a text and a date, with change notification and
 * edit support. Each setter stores the value and raises PropertyChanged only when
 * ValueUtility.AreValuesEqual reports a difference. BeginEdit, CancelEdit and EndEdit are passed
 * on to an EditableObjectHelper built around this instance. The date is stored after conversion
 * through the data access layer and is read back in local time. Id and Message have getters only.
 */
using System;
using System.ComponentModel;

using BrariVan.Framework.ErrorHandling;
using BrariVan.Utility.Common;
using BrariVan.Utility.Filter;
using BrariVan.Core.DataAccess;
using BrariVan.Core.FileStorage;

namespace BrariVan.Core.BOM.Notification
{
    [Serializable]
    public class ErrorSummary : INotifyPropertyChanged, IEditableObject, IBOMObjectWithId, IIdentifiable<int>
    {
        private EditableObjectHelper _editableObjectHelper;

        /// <remarks>
        /// This constructor is intended only for the NHibernate's usage.
        /// </remarks>
        public ErrorSummary()
            : base()
        {
            // The helper is created in the constructor because the three edit methods call it
            // without a null check.
            _editableObjectHelper = new EditableObjectHelper(this);
        }

        private int _id;
        public int Id
        {
            get { return _id; }
        }
		private string _code;
        public string Code
		{
			get { return _code; }
            set
            {
                if (!ValueUtility.AreValuesEqual(value, _code))
                {                
			    	_code = value;
                	NotifyPropertyChanged("Code");
                }
            }
		}
		private string _errorMessage;
        public string ErrorMessage
		{
			get { return _errorMessage; }
            set
            {
                if (!ValueUtility.AreValuesEqual(value, _errorMessage))
                {                
			    	_errorMessage = value;
                	NotifyPropertyChanged("ErrorMessage");
                }
            }
		}
		private DateTime _errorDate;
        public DateTime ErrorDate
		{
			// Returns the stored value passed through ToLocalTime, not the raw field.
			get { return _errorDate.ToLocalTime(); }
            set
            {
                // The new value is compared with the local-time getter rather than the raw field,
                // so assigning back a value just read raises no event. A DataAccess instance is
                // opened only for the conversion and is disposed when the using block ends.
                if (!ValueUtility.AreValuesEqual(value, ErrorDate))
                {                
                    using (DataAccess.DataAccess db = DataAccessFactory.GetInstance())
                    {
                        _errorDate = db.ToStoredDateTime(value);
                    }
			    	NotifyPropertyChanged("ErrorDate");
                }
            }
		}
		private Message _message;
        protected virtual Message Message
		{
			get { return _message; }
		}
		
        #region IEditableObject members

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
        /// <summary>
        /// Override the ToString method to return something that can be deserialized in the ToObject call.
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // For Id 12 this gives "ErrorSummary:12"; while Id still has its default it gives
            // "ErrorSummary:0".
            return "ErrorSummary:" + this.Id;
        }
        #region INotifyPropertyChanged members

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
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
