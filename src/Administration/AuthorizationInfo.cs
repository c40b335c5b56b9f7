/*
 * Groups an internal and a Windows authorization object, both created against the same container
 * passed to the constructor, and exposes them through read-only properties so callers can reach
 * them but cannot replace them. It also carries a PropertyChanged event whose handler field is
 * left out of serialization.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace BrariVan.Core.BOM.Administration
{
    [Serializable]
    public class AuthorizationInfo:INotifyPropertyChanged
    {
        /// <summary>
        /// Kept from the constructor; both child objects receive this same reference.
        /// </summary>
        private object _container;
        private InternalAuthorizationInfo _internal;
        private WindowsAuthorizationInfo _windows;

		[NonSerialized]
		private PropertyChangedEventHandler _propertyChanged;
		public event PropertyChangedEventHandler PropertyChanged
		{
			add {_propertyChanged = (PropertyChangedEventHandler)System.Delegate.Combine(_propertyChanged, value);}
			remove {_propertyChanged = (PropertyChangedEventHandler)System.Delegate.Remove(_propertyChanged, value);}
		}
		
		public AuthorizationInfo(object container)
		{
			_container = container;
			_internal = new InternalAuthorizationInfo(container);
            _windows = new WindowsAuthorizationInfo(container);
		}

        public WindowsAuthorizationInfo Windows
        {
            get {return _windows;}
        }

        public InternalAuthorizationInfo Internal
        {
            get {return _internal;}
        }

		private void NotifyPropertyChanged(string eventInformation)
		{
			if (_propertyChanged != null)
			{
				_propertyChanged(this, new PropertyChangedEventArgs(eventInformation));
			}
		}
    }
}
