using System;
using System.Collections.Generic;
using System.ComponentModel;
using BrariVan.Utility.Common;


namespace BrariVan.Core.BOM.Administration
{
	#region EscalationInfo
	/// <summary>
	/// Escalation class: duplicate properties for the root object
	/// </summary>
	[Serializable()]
	public class EscalationInfo : INotifyPropertyChanged
	{
		#region PropertyChanged
		[NonSerialized()]
		PropertyChangedEventHandler _propertyChangedDelegate;

		/// <summary>
		/// See <see cref="INotifyPropertyChanged.PropertyChanged">INotifyPropertyChanged.PropertyChanged</see>.
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged
		{
			add { _propertyChangedDelegate = (PropertyChangedEventHandler)Delegate.Combine(_propertyChangedDelegate, value); }
			remove { _propertyChangedDelegate = (PropertyChangedEventHandler)Delegate.Remove(_propertyChangedDelegate, value); }
		}
		#endregion

		private MappedFieldHelper _technicianHelper;
		private MappedFieldHelper _periodHelper;


		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="container">the parent object</param>
		public EscalationInfo(Object container)
		{
			//build up helpers
			_technicianHelper = new MappedFieldHelper(container, "_escalateTo");
			_periodHelper = new MappedFieldHelper(container, "_escalationPeriod");
		}

		/// <summary>
		/// Gets ot sets the Technician
		/// </summary>
		public TechnicianInfo Technician
		{
			get
			{
				// A null and an empty stored name both read back as no technician.
				if (_technicianHelper.Value == null)
				{
					return null;
				}

				if (String.IsNullOrEmpty((String)_technicianHelper.Value))
				{
					return null;
				}
				
				// Each read builds a new TechnicianInfo from the stored name only.
				return new TechnicianInfo((String)_technicianHelper.Value);
			}
			set
			{
				if (value == null)
				{
					_technicianHelper.Value = null;
				}
				else
				{
					_technicianHelper.Value = value.Name;
				}

				// Raised on every set, even when the stored name did not change.
				NotifyPropertyChanged("Technician");
			}
		}
		/// <summary>
		/// Gets or sets the period
		/// </summary>
		public Int32 Period
		{
			get
			{
				// Unboxing to Int32 throws if the mapped field holds null or any type other than
				// Int32.
				return (Int32)_periodHelper.Value;
			}
			set
			{
				_periodHelper.Value = value;

				NotifyPropertyChanged("Period");
			}
		}

		private void NotifyPropertyChanged(String eventInformation)
		{
			if (_propertyChangedDelegate != null)
			{
				_propertyChangedDelegate(this, new PropertyChangedEventArgs(eventInformation));
			}
		}
	}
    #endregion


    #region InternalAuthorizationInfo
	/// <summary>
	/// Internal authorization model; duplicates the properties on the root object
	/// </summary>
	[Serializable()]
	public class InternalAuthorizationInfo : INotifyPropertyChanged
	{
        /// <summary>
        /// See <see cref="INotifyPropertyChanged.PropertyChanged">INotifyPropertyChanged.PropertyChanged</see>.
        /// </summary>
        [NonSerialized()]
        PropertyChangedEventHandler _propertyChangedDelegate;
		/// <summary>
		/// See <see cref="INotifyPropertyChanged.PropertyChanged">INotifyPropertyChanged.PropertyChanged</see>.
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged
		{
			add { _propertyChangedDelegate = (PropertyChangedEventHandler)Delegate.Combine(_propertyChangedDelegate, value); }
			remove { _propertyChangedDelegate = (PropertyChangedEventHandler)Delegate.Remove(_propertyChangedDelegate, value); }
		}

		private Object _container;
		private MappedFieldHelper _userName;
		private MappedFieldHelper _password;


		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="container">the root object</param>
		public InternalAuthorizationInfo(Object container)
		{
			this._container = container;

			//build up helper
			_userName = new MappedFieldHelper(container, "_userName");
			_password = new MappedFieldHelper(container, "_password");
		}
        /// <summary>
        /// Gets and sets the username
        /// </summary>
		public String UserName
		{
			get { return (String)_userName.Value; }
			set
			{
				_userName.Value = value;
				NotifyPropertyChanged("UserName");
			}
		}

        /// <summary>
        /// Gets and sets the password
        /// </summary>
		public String Password
		{
			get { return (String)_password.Value; }
			set
			{
				_password.Value = value;
				NotifyPropertyChanged("Password");
			}
		}

		private void NotifyPropertyChanged(String eventInformation)
		{
			if (_propertyChangedDelegate != null)
			{
				_propertyChangedDelegate(this, new PropertyChangedEventArgs(eventInformation));
			}
		}
	}
	#endregion
}
