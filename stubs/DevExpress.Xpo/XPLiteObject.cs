// Stand-in for DevExpress XPO's XPLiteObject (DevExpress is not served here): stores property values and reports each real change.
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace DevExpress.Xpo
{
    public class XPLiteObject : INotifyPropertyChanged
    {
        public XPLiteObject(Session session)
        {
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected bool SetPropertyValue<T>(string propertyName, ref T propertyValueHolder, T newValue)
        {
            if (EqualityComparer<T>.Default.Equals(propertyValueHolder, newValue))
                return false;
            propertyValueHolder = newValue;
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
                handler(this, new PropertyChangedEventArgs(propertyName));
            return true;
        }
    }
}
