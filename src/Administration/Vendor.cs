using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using BrariVan.Core.DataAccess;
using BrariVan.Utility.Common;

namespace BrariVan.Core.BOM.Administration
{
	/// <summary>
	/// A vendor.
	/// </summary>
	[Serializable()]
	[GenerateDAO(true)]
	public class Vendor : INotifyPropertyChanged, IEditableObject, IBOMObjectWithId
	{
		#region Properties

		/// <summary>
		/// Occurs when a property value changes.
		/// </summary>
		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;

		private EditableObjectHelper _editableObjectHelper;
#pragma warning disable 1591
		private int _id;
		private string _name;

		private string _contactName;
		private string _emailAddress;
		private string _phone;
		private string _phoneExtension;
		private string _fax;
		private string _address1;
		private string _address2;
		private string _address3;
		private string _webSite;
		private string _title;
		/// <summary>
		/// Backing object for ContactInfo; it is created on first read, not in the constructor.
		/// </summary>
		private VendorContactInfo _venderContactInfo;
		private string _comments;

		private string _terms;

		#endregion	// Fields

		#region Constructors

		/// <summary>
		/// Initializes a new instance of the Vendor class.
		/// </summary>
		public Vendor()
		{
			_editableObjectHelper = new EditableObjectHelper(this);
		}

		#endregion

		#region BrariVan.Core.BOM.BusinessObject properties

		public virtual int Id
		{
			get {return _id;}
		}

		public virtual string Name
		{
			get { return _name; }
			set 
			{
				if (!ValueUtility.AreValuesEqual(value,_name)) 
				{
					_name = value;
					this.NotifyPropertyChanged("Name");
				}
			}
		}

		public virtual string Comments
		{
			get { return _comments; }
			set 
			{
				if (!ValueUtility.AreValuesEqual(value, _comments))
				{
					_comments = value;
					this.NotifyPropertyChanged("Comments");
				}
			}
		}



		public virtual string Terms
		{
			get { return this._terms; }
			set 
			{
				if (!ValueUtility.AreValuesEqual(value, this._terms))
				{
					this._terms = value;
					this.NotifyPropertyChanged("Terms");
				}
			}
		}

		/// <summary>
		/// The first read builds a VendorContactInfo over this vendor, so its helpers read and
		/// write this vendor's private contact fields by name. Renaming those fields breaks that
		/// link.
		/// </summary>
		public VendorContactInfo ContactInfo
		{
			get
			{
				if (this._venderContactInfo == null)
					this._venderContactInfo = new VendorContactInfo(this);

				return _venderContactInfo;
			}
		}

		/// <summary>
		/// These protected read-only properties expose the fields that VendorContactInfo writes; no
		/// public setter exists here.
		/// </summary>
		protected virtual string EmailAddress
		{
			get { return _emailAddress; }
		}
		protected virtual string Phone
		{
			get { return _phone; }
		}
		protected virtual string PhoneExtension
		{
			get { return _phoneExtension; }
		}
		protected virtual string Fax
		{
			get { return _fax; }
		}
		protected virtual string Address1
		{
			get { return _address1; }
		}
		protected virtual string Address2
		{
			get { return _address2; }
		}
		protected virtual string Address3
		{
			get { return _address3; }
		}
		protected virtual string WebSite
		{
			get { return _webSite; }
		}
		protected virtual string Title
		{
			get { return _title; }
		}
		protected virtual string ContactName
		{
			get { return _contactName; }
		}

		#endregion

		#region BrariVan.Core.BOM.IEditableObject Members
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
		private void NotifyPropertyChanged(String eventInformation)
		{
			if (PropertyChanged != null)
			{
				PropertyChanged(this, new PropertyChangedEventArgs(eventInformation));	
			}
		}
		#endregion
		#region object override methods

		/// <summary>
		/// Two vendors compare by Name when either Id is 0, and by Id otherwise. A saved vendor
		/// therefore equals an unsaved one with the same name.
		/// </summary>
		public override bool Equals(object obj)
		{
			if (obj == null) return false;
			if (!(obj is Vendor)) return false;

			if (Id == 0 || ((Vendor)obj).Id == 0)
				return Name == ((Vendor)obj).Name;
			else
				return Id == ((Vendor)obj).Id;
		}

		/// <summary>
		/// Returns the same value for every vendor: Equals matches by Name or by Id, so no field
		/// can be hashed consistently with it. Changing Name or Id never changes the hash.
		/// </summary>
		public override int GetHashCode()
		{
			return 0;
		}
		#endregion
#pragma warning restore 1591
	}	

	/// <summary>
	/// A collection of vendors.
	/// </summary>
	[Serializable()]
	public class VendorCollection : BindingCollection<Vendor>
	{
		/// <summary>
		/// Initializes a new instance of the VendorCollection class.
		/// </summary>
		public VendorCollection() : base() {}

		/// <summary>
		/// Initializes a new instance of the VendorCollection class.
		/// </summary>
		/// <param name="l">The list of vendors.</param>
		public VendorCollection(IList l) : base(new BaseVendorCollection(l)) {}
		
		/// <summary>
		/// Initializes a new instance of the VendorCollection class.
		/// </summary>
		/// <param name="l">The list of vendors.</param>
		/// <param name="maxCapacity">The maximum capacity of the collection.</param>
		public VendorCollection(IList l, int maxCapacity) : base(new BaseVendorCollection(l, maxCapacity)) {}
				
		/// <summary>
		/// Initializes a new instance of the VendorCollection class.
		/// </summary>
		/// <param name="l">The list of vendors.</param>
		/// <param name="source">The owning object.</param>
		/// <param name="targetFieldName">The name of the owning field.</param>
		public VendorCollection(IList l, object source, string targetFieldName) : base(new BaseVendorCollection(l, source, targetFieldName)) {}

	}
	#region BaseVendorCollection
	[Serializable()]
	internal class BaseVendorCollection : BOMCollection<Vendor>
	{
		internal BaseVendorCollection() : base () {}
		internal BaseVendorCollection(IList l) : base (l) {}
		internal BaseVendorCollection(IList l, int maxCapacity) : base(l, maxCapacity) {}
		internal BaseVendorCollection(IList l, object source, string targetFieldName) : base(l, source, targetFieldName) {}
	}
	#endregion

	/// <summary>
	/// Contact information of a vendor.
	/// </summary>
	[Serializable()]
	public class VendorContactInfo : INotifyPropertyChanged
	{
		#region Instance Fields
#pragma warning disable 1591

		private EmailContact _emailContact;
		private PhoneContact _phoneContact;
		private FaxContact _faxContact;
		private AddressContact _addressContact;

		/// <summary>
		/// Each helper is bound by name to a private field of the container passed in, such as
		/// "_contactName" on Vendor.
		/// </summary>
		private MappedFieldHelper _contactNameHelper;
		private MappedFieldHelper _webSiteHelper;
		private MappedFieldHelper _titleHelper;
#pragma warning restore 1591

		/// <summary>
		/// Occurs when a property value changes.
		/// </summary>
		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;

		#endregion

		#region Constructors
		/// <summary>
		/// Initializes a new instance of the VendorContactInfo class.
		/// </summary>
		/// <param name="container">The object holding the contact fields.</param>
		public VendorContactInfo(object container)
		{
			// Every part gets the same container, so all contact values live in that container's
			// fields, not in this object.
			this._emailContact = new EmailContact(container);
			this._phoneContact = new PhoneContact(container);
			this._faxContact = new FaxContact(container);
			this._addressContact = new AddressContact(container);
			 
			this._contactNameHelper = new MappedFieldHelper(container, "_contactName");
			this._webSiteHelper = new MappedFieldHelper(container, "_webSite");
			this._titleHelper = new MappedFieldHelper(container, "_title");
		}
		#endregion
#pragma warning disable 1591
		#region Properties
		public string ContactName
		{
			get { return (string)_contactNameHelper.Value; }
			set 
			{
				// Compares against the container's current field value, so a change made directly
				// on the container counts as the old value.
				if (!ValueUtility.AreValuesEqual(value, _contactNameHelper.Value))
				{
					_contactNameHelper.Value = value;
					this.NotifyPropertyChanged("ContactName");
				}
			}
		}

		public virtual string WebSite
		{
			get { return (string)_webSiteHelper.Value; }
			set 
			{
				if (!ValueUtility.AreValuesEqual(value,_webSiteHelper.Value))
				{
					_webSiteHelper.Value = value;
					this.NotifyPropertyChanged("WebSite");
				}
			}
		}

		public virtual string Title
		{
			get { return (string)_titleHelper.Value; }
			set 
			{
				if (!ValueUtility.AreValuesEqual(value,_titleHelper.Value))
				{
					_titleHelper.Value = value;
					this.NotifyPropertyChanged("Title");
				}
			}
		}

		public PhoneContact Phone
		{
			get { return _phoneContact; }
		}

		public FaxContact Fax
		{
			get { return _faxContact; }
		}

		public EmailContact Email
		{
			get { return _emailContact; }
		}

		public AddressContact Address
		{
			get { return _addressContact; }
		}

		#endregion
#pragma warning restore 1591
		private void NotifyPropertyChanged(String eventInformation)
		{
			if (PropertyChanged != null)
			{
				PropertyChanged(this, new PropertyChangedEventArgs(eventInformation));	
			}
		}
	}	

	/// <summary>
	/// Vendor information 
	/// </summary>
	[Serializable()]
	public class VendorInfo : IClonableBOMObject, IBOMInfoObjectWithId, IComboBoxObject
	{
		#region Private Fields

		private int _id;
		private string _name;

		#endregion

		#region Constructors

		/// <summary>
		/// Initializes a new instance of the VendorInfo class.
		/// </summary>
		public VendorInfo() { }

        /// <summary>
        /// Initializes a new VendorInfo with the specified name.
        /// </summary>
        /// <param name="name"></param>
        public VendorInfo(string name)
        {
            _name = name;
        }

		#endregion

#pragma warning disable 1591

		#region BrariVan.Core.BOM.BusinessObject properties

		public virtual int Id
		{
			get {return _id;}
		}

		public virtual string Name
		{
			get { return _name; }
			set { _name = value; }
		}

		#endregion

		#region IClonableBOMObject Members
		public object Clone()
		{
			return this.Clone(true);
		}
		public object Clone(bool deepClone)
		{
			return Clone(deepClone, false);
		}
		/// <summary>
		/// When clearId is true, the clone keeps Id 0 and so compares to other objects by Name.
		/// </summary>
		public object Clone(bool deepClone, bool clearId)
		{
			VendorInfo clone = new VendorInfo();

			if (!clearId)
			{
				clone._id = this._id;
			}

			clone._name = this._name;

			return clone;
		}
		#endregion

		#region object override methods
		public override bool Equals(object obj)
		{
			if (null == obj)
				return false;
			if (!(obj is VendorInfo))
				return false;

            // Same rule as Vendor: an Id of 0 on either side falls back to comparing by Name.
            if (Id == 0 || ((VendorInfo)obj).Id == 0)
                return Name == ((VendorInfo)obj).Name;
            else
			    return Id == ((VendorInfo)obj).Id; 
		}

		public override int GetHashCode()
		{
			return 0;
		}
		#endregion
#pragma warning restore 1591
	}

	/// <summary>
	/// Windows account information mapped onto a container object.
	/// </summary>
	[Serializable()]
	public class WindowsAuthorizationInfo : INotifyPropertyChanged
	{
		#region private fields
		private object _container;

		private MappedFieldHelper _domainUser;
		private MappedFieldHelper _sid;
		#endregion

		/// <summary>
		/// Occurs when a property value changes.
		/// </summary>
		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;

		#region Constructors

		/// <summary>
		/// Initializes a new instance of the WindowsAuthorizationInfo class.
		/// </summary>
		/// <param name="container">The object holding the account fields.</param>
		public WindowsAuthorizationInfo(object container)
		{
			// The container must declare fields named "_domainUser" and "_sid"; the values read
			// and written here live there.
			this._container = container;
			this._domainUser = new MappedFieldHelper(container, "_domainUser");
			this._sid = new MappedFieldHelper(container, "_sid");
		}
		#endregion
#pragma warning disable 1591
		#region properties
		public string DomainUser
		{
			get { return (string)_domainUser.Value; }
			set 
			{
				if (!ValueUtility.AreValuesEqual(value, _domainUser.Value))
				{
					_domainUser.Value = value;
					this.NotifyPropertyChanged("DomainUser");
				}
			}
		}

		public string SecurityIdentifier
		{
			get { return (string)_sid.Value; }
			set 
			{
				if (!ValueUtility.AreValuesEqual(value, _sid.Value))
				{
					_sid.Value = value;
					this.NotifyPropertyChanged("SecurityIdentifier");
				}
			}
		}
		#endregion
#pragma warning restore 1591
		private void NotifyPropertyChanged(String eventInformation)
		{
			if (PropertyChanged != null)
			{
				PropertyChanged(this, new PropertyChangedEventArgs(eventInformation));	
			}
		}
	}	

}
