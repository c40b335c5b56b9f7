namespace BrariVan.Core.BOM
{
    using System;
    using System.ComponentModel;

    /// <summary>
    /// Mapped field helper for user-defined fields; stores dates in UTC
    /// and notifies clients when the value changes.
    /// </summary>
    [Serializable]
    public class UdfMappedFieldHelper : MappedFieldHelper, INotifyPropertyChanged
    {
        #region Private Data Members
        /// <summary>
        /// False unless set through the three-argument constructor, so helpers built with two
        /// arguments pass values through unchanged.
        /// </summary>
        private bool _isUDFDateField;
        #endregion

        #region Constructor
        /// <summary>
        /// initializes members
        /// </summary>
        /// <param name="container">the container object this mapped field helper should work with</param>
        /// <param name="fieldName">the field name this mapped field helper would represent</param>
        public UdfMappedFieldHelper(object container, string fieldName)
            : base(container, fieldName)
        {
        }

        public UdfMappedFieldHelper(object container, string fieldName, bool isUDFDateField)
            : base(container, fieldName)
        {
            _isUDFDateField = isUDFDateField;
        }
        #endregion

        #region Public Properties

        /// <summary>
        /// gets or sets the field value
        /// </summary>
        public override object Value
        {
            get
            {
                if (_fieldInfo == null)
                    throw new NotImplementedException("Field not found: " + _fieldName);

                object result = _fieldInfo.GetValue(_container);

                // put the date back into the local time
                if (_isUDFDateField && result != null)
                {
                    // Date fields are kept in UTC; a stored 07:00 UTC reads as 09:00 in a UTC+2
                    // zone.
                    return ((DateTime)result).ToLocalTime();
                }

                return result;
            }
            set
            {
                if (_fieldInfo == null)
                    throw new NotImplementedException("Field not found: " + _fieldName);

                Object newValue = value;

                // store the date in UTC
                if (_isUDFDateField && newValue != null)
                {
                    // The cast needs a DateTime; any other non-null value throws an
                    // InvalidCastException.
                    newValue = ((DateTime)value).ToUniversalTime();
                }

                _fieldInfo.SetValue(_container, newValue);

                // Raised on every set, even when the new value equals the old one, unlike the
                // enrolment's own setters.
                NotifyPropertyChanged("Value");
            }
        }

        #endregion

        //
        // Handle changes to a mapped field's value. since this is a UDF-type, we should notify
        // the client, which is, most likely, a data view.
        //

        #region INotifyPropertyChanged Members

        // We will this event to notify when property have been
        // successfully set.
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        #endregion

        #region Helper Methods
        private void NotifyPropertyChanged(String eventInformation)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(eventInformation));
        }

        #endregion

    }
}
