/*
 * Holds one software title's record: its name, license counts, tracking and retirement flags,
 * audit dates and user, publisher, and its license and product-receive-rule collections. Each
 * setter stores a value only when it differs from the current one, then raises PropertyChanged
 * with the property's name through the lock-free event at the end of the class. Licenses and
 * ProductReceiveRules call the lazy loader on every read and wrap their backing list once.
 * AssociatedAssets wraps its list without calling the loader. Dates are converted by the
 * data-access layer when written and back to local time when read, and titles with Id 0 are
 * matched by Name in Equals.
 */
using System;
using System.Collections;
using System.ComponentModel;

using BrariVan.Utility.Common;
using BrariVan.Utility.Filter;
using BrariVan.Framework.ErrorHandling;
using BrariVan.Core.BOM.Administration;
using BrariVan.Core.DataAccess;

namespace BrariVan.Core.BOM.SoftwareLicensing
{
	/// <summary>
	/// SoftwareTitle is the lookup object
	/// </summary>
	[Serializable()]
	[GenerateDAO(true)]
	public class SoftwareTitle : LockableLazyPersistentObject, IEditableObject, IBOMObjectWithId, INotifyPropertyChanged
	{
		#region LocalVariable

		/// <summary>
		/// Bound to this instance in the constructor; BeginEdit, CancelEdit and EndEdit are all
		/// passed straight through to it.
		/// </summary>
		private EditableObjectHelper _editableObjectHelper;

		/// <summary>
		/// Lazy loader bound to this instance; Licenses and ProductReceiveRules pass it their
		/// backing field's name before each read.
		/// </summary>
		private LazyLoaderHelper _helper;

		private int _id;
		private string _name;
		private int _licenseOwned;
		private int _licenseUsed;
		private int _authorizedWithLicense;
		private int _authorizedCount;
		private string _comments;

		private bool _isTracked;
		private bool _isRetired;

		private DateTime _createdDate;
		private DateTime _lastModifiedDate;
		private string _lastModifiedBy;

		private bool _isForCriticalUsage;
		private bool _isForOverUsage;

		private Publisher _publisher;

		/// <summary>
		/// Backing lists for the two lazily loaded collections. Their field names are passed to the
		/// loader as strings, so renaming a field means changing those strings too.
		/// </summary>
		private IList _licenses = new ArrayList();
		private IList _productReceiveRules = new ArrayList();

		/// <summary>
		/// Wrappers built on first read around the backing lists and then reused.
		/// </summary>
		private SoftwareLicenseCollection _licensesCollection;
		private ProductReceiveRuleCollection _productReceiveRulesCollection;
		private InstallationVerificationInformation _installationVerification;
		private int _assetsWithoutLicenseCount;

		/// <summary>
		/// Exposed only to subclasses, through the protected properties below.
		/// </summary>
		private IList _installationVerificationAssociatedFiles = new ArrayList();
		private IList _installationVerificationAssociatedPrograms = new ArrayList();


		#endregion

		#region Constructors

		/// <summary>
		/// Both dates start as today's date at midnight, so last-modified equals created until it
		/// is set.
		/// </summary>
		public SoftwareTitle()
		{
			_editableObjectHelper = new EditableObjectHelper(this);
			_helper = new LazyLoaderHelper(this);
			_installationVerification = new InstallationVerificationInformation(this);
			_createdDate = DateTime.Today;
			_lastModifiedDate = _createdDate;
		}

		#endregion

		#region Properties
		public virtual int Id
		{
			get { return _id; }
		}

		public string Name
		{
			get { return _name; }
			set
			{
				if (!ValueUtility.AreValuesEqual(value, _name))
				{
					_name = value;
					NotifyPropertyChanged("Name");
				}
			}
		}

		public int LicenseOwned
		{
			get { return _licenseOwned; }
			set
			{
				if (!ValueUtility.AreValuesEqual(value, _licenseOwned))
				{
					_licenseOwned = value;
					NotifyPropertyChanged("LicenseOwned");
				}
			}
		}

		public int LicenseUsed
		{
			get { return _licenseUsed; }
			set
			{
				if (!ValueUtility.AreValuesEqual(value, _licenseUsed))
				{
					_licenseUsed = value;
					NotifyPropertyChanged("LicenseUsed");
				}
			}
		}

		public int AuthorizedWithLicense
		{
			get { return _authorizedWithLicense; }
			set
			{
				if (!ValueUtility.AreValuesEqual(value, _authorizedWithLicense))
				{
					_authorizedWithLicense = value;
					NotifyPropertyChanged("AuthorizedWithLicense");
				}
			}
		}

		public int AuthorizedCount
		{
			get { return _authorizedCount; }
			set
			{
				if (!ValueUtility.AreValuesEqual(value, _authorizedCount))
				{
					_authorizedCount = value;
					NotifyPropertyChanged("AuthorizedCount");
				}
			}
		}

		public string Comments
		{
			get { return _comments; }
			set
			{
				if (!ValueUtility.AreValuesEqual(value, _comments))
				{
					// An empty string is stored as null, so empty and missing comments look the
					// same afterwards.
					_comments = (value == string.Empty) ? null : value;
					NotifyPropertyChanged("Comments");
				}
			}
		}

		public bool IsTracked
		{
			get { return _isTracked; }
			set
			{
				if (!ValueUtility.AreValuesEqual(value, _isTracked))
				{
					_isTracked = value;
					NotifyPropertyChanged("IsTracked");
				}
			}
		}

		public bool IsRetired
		{
			get { return _isRetired; }
			set
			{
				if (!ValueUtility.AreValuesEqual(value, _isRetired))
				{
					_isRetired = value;
					NotifyPropertyChanged("IsRetired");
				}
			}
		}

		public bool IsForCriticalUsage
		{
			get { return _isForCriticalUsage; }
			set
			{
				if (!ValueUtility.AreValuesEqual(value, _isForCriticalUsage))
				{
					_isForCriticalUsage = value;
					NotifyPropertyChanged("IsForCriticalUsage");
				}
			}
		}

		public bool IsForOverUsage
		{
			get { return _isForOverUsage; }
			set
			{
				if (!ValueUtility.AreValuesEqual(value, _isForOverUsage))
				{
					_isForOverUsage = value;
					NotifyPropertyChanged("IsForOverUsage");
				}
			}
		}

		public DateTime CreatedDate
		{
			// Kept in the form that data access returns, and converted to local time on every
			// read.
			get { return _createdDate.ToLocalTime(); }
			set
			{
				// Compares against the local-time getter rather than the stored field, so setting
				// the same local time again neither converts nor raises an event.
				if (!ValueUtility.AreValuesEqual(value, CreatedDate))
				{
					// A data-access instance is created and disposed just for this one conversion.
					using (DataAccess.DataAccess dataAccess = DataAccessFactory.GetInstance())
					{
						_createdDate = dataAccess.ToStoredDateTime(value);
					}
					NotifyPropertyChanged("CreatedDate");
				}
			}
		}

		public virtual DateTime LastModifiedDate
		{
			get { return _lastModifiedDate.ToLocalTime(); }
			set
			{
				if (!ValueUtility.AreValuesEqual(value, LastModifiedDate))
				{
					using (DataAccess.DataAccess dataAccess = DataAccessFactory.GetInstance())
					{
						_lastModifiedDate = dataAccess.ToStoredDateTime(value);
					}
					NotifyPropertyChanged("LastModifiedDate");
				}
			}
		}

		public virtual TechnicianInfo LastModifiedBy
		{
			get
			{
				// Only the technician's name is kept; a null or empty name reads as null.
				if (string.IsNullOrEmpty(_lastModifiedBy))
				{
					return null;
				}
				// A new TechnicianInfo is built from the name on each read, so two reads return
				// different instances.
				return new TechnicianInfo(_lastModifiedBy);
			}
			set
			{
				if (value == null)
				{
					// Clearing the value raises an event only if a name was set before.
					if (!string.IsNullOrEmpty(_lastModifiedBy))
					{
						_lastModifiedBy = null;
						NotifyPropertyChanged("LastModifiedBy");
					}
				}
				else
				{
					if (!ValueUtility.AreValuesEqual(value.Name, _lastModifiedBy))
					{
						_lastModifiedBy = value.Name;
						NotifyPropertyChanged("LastModifiedBy");
					}
				}
			}
		}

		public Publisher Publisher
		{
			get
			{
				return _publisher;
			}
			set
			{
				if (!ValueUtility.AreValuesEqual(value, _publisher))
				{
					_publisher = value;
					NotifyPropertyChanged("Publisher");
				}
			}
		}

		public virtual SoftwareLicenseCollection Licenses
		{
			get
			{
				// Called on every read, ahead of the wrapper check, with the backing field's name
				// as a string.
				_helper.LoadCollection("_licenses", this);

				if (_licensesCollection == null)
				{
					// The wrapper receives the list, this title and the field name "_title", and
					// is cached here for later reads.
					_licensesCollection = new SoftwareLicenseCollection(_licenses, this, "_title");
				}
				return _licensesCollection;
			}
		}

		public virtual ProductReceiveRuleCollection ProductReceiveRules
		{
			get
			{
				_helper.LoadCollection("_productReceiveRules", this);

				if (_productReceiveRulesCollection == null)
				{
					// Built like the Licenses wrapper, around _productReceiveRules with this title
					// and "_title".
					_productReceiveRulesCollection = new ProductReceiveRuleCollection(_productReceiveRules, this, "_title");
				}
				return _productReceiveRulesCollection;
			}
		}

		public virtual InstallationVerificationInformation InstallationVerification
		{
			// Created in the constructor and never replaced, so the same object is returned for
			// the title's whole lifetime.
			get { return _installationVerification; }
		}

		protected virtual IList InstallationVerificationAssociatedFiles
		{
			get { return _installationVerificationAssociatedFiles; }
		}

		protected virtual IList InstallationVerificationAssociatedPrograms
		{
			get { return _installationVerificationAssociatedPrograms; }
		}

		public int AssetsWithoutLicenseCount
		{
			get { return _assetsWithoutLicenseCount; }
			set
			{
				if (!ValueUtility.AreValuesEqual(value, _assetsWithoutLicenseCount))
				{
					_assetsWithoutLicenseCount = value;
					NotifyPropertyChanged("AssetsWithoutLicenseCount");
				}
			}
		}

        protected AssetRepresentationCollection _associatedAssetCollection;
        protected IList _associatedAssets = new ArrayList();

        public AssetRepresentationCollection AssociatedAssets
        {
            get
            {
                // Unlike Licenses, no lazy-load call is made here; the wrapper covers whatever
                // _associatedAssets holds, and subclasses can reach both fields directly.
                if (_associatedAssetCollection == null)
                {
                    _associatedAssetCollection = new AssetRepresentationCollection(_associatedAssets);
                }

                return _associatedAssetCollection;
            }
        }
		#endregion

		#region Methods

		public override string ToString()
		{
			// For Id 12 this gives "SoftwareTitle:12"; every title with Id 0 shows
			// "SoftwareTitle:0".
			string strValue = "SoftwareTitle:" + this.Id;
			return strValue;
		}

		public override bool Equals(object obj)
		{
			if ((obj != null) && (obj is SoftwareTitle))
			{
				// If either side has Id 0, Name decides. A title with Id 0 named "Office" equals
				// one with Id 5 named "Office", while Ids 5 and 6 never match, whatever their
				// names.
				if (this.Id == 0 || ((SoftwareTitle)obj).Id == 0)
				{
					return this.Name == ((SoftwareTitle)obj).Name;
				}

				return this.Id == ((SoftwareTitle)obj).Id;
			}

			return false;
		}

		/// <summary>
		/// Returns the same value for every title, since Equals may match by Id or by Name.
		/// </summary>
		public override int GetHashCode()
		{
			return 0;
		}

		#region IEditableObject methods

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

		#region protected Methods

		private void NotifyPropertyChanged(string eventInformation)
		{
			// With no subscribers there is nothing to raise; every setter calls this only after
			// storing a changed value.
			if (_propertyChanged != null)
			{
				_propertyChanged(this, new PropertyChangedEventArgs(eventInformation));
			}
		}
		#endregion

		#endregion


		#region INotifyPropertyChanged Members

		/// <summary>
		/// Not serialized, so a deserialized title starts with no subscribers.
		/// </summary>
		[NonSerialized()]
		private PropertyChangedEventHandler _propertyChanged;

		/// <summary>
		/// Adds and removes handlers without a lock. Each accessor reads the handler, combines or
		/// removes the delegate, and swaps the result in with CompareExchange, retrying if another
		/// thread changed the handler between the read and the swap.
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged
		{
			add
			{
				PropertyChangedEventHandler oldHandler;
				PropertyChangedEventHandler comparand;
				do
				{
					oldHandler = _propertyChanged;
					PropertyChangedEventHandler newHandler = (PropertyChangedEventHandler)Delegate.Combine(oldHandler, value);
					comparand = System.Threading.Interlocked.CompareExchange(ref _propertyChanged, newHandler, oldHandler);
				} while (comparand != oldHandler);
			}
			remove
			{
				PropertyChangedEventHandler oldHandler;
				PropertyChangedEventHandler comparand;
				do
				{
					oldHandler = _propertyChanged;
					PropertyChangedEventHandler newHandler = (PropertyChangedEventHandler)Delegate.Remove(oldHandler, value);
					comparand = System.Threading.Interlocked.CompareExchange(ref _propertyChanged, newHandler, oldHandler);
				} while (comparand != oldHandler);
			}
		}
		#endregion
	}
}
