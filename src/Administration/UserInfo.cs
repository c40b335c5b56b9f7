using System;

using BrariVan.Utility.Common;

namespace BrariVan.Core.BOM.Administration
{
	#region UserInfo
	/// <summary>
	/// This object provides us an interface for visually representing an User in
	/// a dropdown in a UI, primarily.  Notice that there is no IHasStringValue
	/// interface on this object.  We only need to provide that for collections
	/// of the IComboBoxObject Objects in the combo.
	/// </summary>
	[Serializable()]
	public class UserInfo :  IClonableBOMObject, IBOMInfoObjectWithId, IComboBoxObject
	{
		private int _id=0;
		private string _fullName=null;
		private string _employeeId = null;
		
		private PhoneContact _phoneContact = null;

		private string _phone = null;


		/// <summary>
		/// Default constructor for use by NHibernate and Xpo
		/// </summary>
		public UserInfo()
		{
		}

		public UserInfo(string fullName)
		{
			_fullName = fullName;
		}
	    
		public virtual int Id
		{
			get{return _id;}
			set{ _id = value; }
		}
    
		public virtual string FullName
		{
			get{return _fullName;}
			set{_fullName = value;}
		}

		public PhoneContact Phone
		{
			get
			{
				if(_phoneContact == null)
				{
					// Built on first access and bound to this summary, so Phone is never null.
					_phoneContact = new PhoneContact(this);
				}
				return _phoneContact;
			}
		}

		public virtual string EmployeeId
		{
			get
			{
				return _employeeId;
			}
			set
			{
				if (!ValueUtility.AreValuesEqual(value, _employeeId))
				{
					_employeeId = value;
				}
			}
		}

    
		public static string FormatNameAndPhone(string fullName, PhoneContact phone)
		{
		        // Example: "Ann Lee" with number "555" gives "Ann Lee (555)"; a null phone or
		        // empty number gives the name alone.
		        if (phone != null && !string.IsNullOrEmpty(phone.Number))
		        {
		            return fullName + " (" + phone.Number + ")";
		        }
		        return fullName;
		}

		
		public string NameAndPhone
		{
			get
			{
				return FormatNameAndPhone(FullName,Phone);
			}
		}


		
		public static string FormatNameAndId(string fullName, string employeeId)
		{
		    // Example: "Ann Lee" with id "E7" gives "Ann Lee (E7)"; a null or empty id gives the
		    // name alone.
		    if(!string.IsNullOrEmpty(employeeId))
		    {
		        return fullName + " (" + employeeId + ")";
		    }
            return fullName;
		}

		public string NameAndId
		{
			get
			{
				return FormatNameAndId(FullName, EmployeeId);

			}
		}

		
		public object Clone()
		{
			return this.Clone(true);
		}
		public object Clone(bool deepClone)
		{
			return Clone(deepClone, false);
		}
		public object Clone(bool deepClone, bool clearId)
		{
			UserInfo clone = new UserInfo();
			if (!clearId)
			{
				clone._id = this._id;
			}
			clone._fullName = this._fullName;
			clone._employeeId = this._employeeId;
			clone._phone = this._phone;
			
			return clone;
		}

		public override bool Equals(object obj)
		{
			if (obj != null && obj is UserInfo)
			{
				// If the object hasn't gotten an Id yet we need to check equality on
				// the properties instead of the Id, since the Id would be 0 for multiple objects
				if (Id == 0 || ((UserInfo)obj).Id == 0)
				{
					// Unsaved entries compare by FullName, so matching names, or both null, are
					// equal.
					return FullName == ((UserInfo)obj).FullName;
				}
				return Id == ((UserInfo)obj).Id;
			}
			return false;
		}
    
		public override int GetHashCode()
		{
			return 0;
		}

	}




	#endregion

}
