/*
 * Lightweight user record holding an id, a full name, an employee id and a phone contact, with
 * department, department number and location kept only as strings. Those three properties rebuild
 * info objects from the strings on each read and store just the string on write.
 * ConvertUserToUserWithInvoiceInfo fills one from a User, Clone copies the stored fields, and
 * Equals matches by Id or, when either Id is 0, by full name.
 */
using System;

using BrariVan.Utility.Common;

namespace BrariVan.Core.BOM.Administration
{
	[Serializable]
	public class UserWithInvoiceInfo : IClonableBOMObject, IBOMInfoObjectWithId, IComboBoxObject
    {
		private int _id;
        private string _fullName;
        private string _employeeId;
		private PhoneContact _phoneContact;
		private string _phone;
		private string _phoneExtension;
		private string _location;
		private string _department;
		private string _departmentNumber;
		#region Constructors

		public UserWithInvoiceInfo() {}

		public UserWithInvoiceInfo(string fullName)
		{
			this._fullName = fullName;
		}

        #endregion

        #region Info Properties

        public virtual int Id
        {
            get
            {
                return _id;
            }
            set
            {
                _id = value;
            }
        }

        public virtual string FullName
        {
            get
            {
                return _fullName;
            }
            set
            {
                _fullName = value;
            }
        }

		public PhoneContact Phone
		{
			get
			{
				// Created on first read and bound to this object, so even reading Phone allocates
				// it.
				if (_phoneContact == null)
				{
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

		public virtual DepartmentInfo Department
        {
            get
			{
				// A null or empty stored name reads as null; any other read builds a new
				// DepartmentInfo, so two reads return distinct objects holding the same name.
				if (string.IsNullOrEmpty(_department)) return null;
				return new DepartmentInfo(_department);
            }
            set
            {
				// Setting null clears the name; otherwise only the Name of the given object is
				// kept, so an empty Name later reads back as null.
				if (value == null)
				{
					if (!string.IsNullOrEmpty(_department))
						_department = null;
				}
				else
				{
					if (!ValueUtility.AreValuesEqual(value.Name, _department))
					{
						_department = value.Name;
					}	
				}
            }
        }

		public virtual DepartmentNumberInfo DepartmentNumber
        {
            get
			{
				if (string.IsNullOrEmpty(_departmentNumber)) return null;
				return new DepartmentNumberInfo(_departmentNumber);
            }
            set
			{
				if (value == null)
				{
					if (!string.IsNullOrEmpty(_departmentNumber))
						_departmentNumber = null;
				}
				else
				{
					if (!ValueUtility.AreValuesEqual(value.Number, _departmentNumber))
					{
						_departmentNumber = value.Number;
					}	
				}
			}
        }

		public virtual LocationInfo Location
        {
            get
			{
				if (string.IsNullOrEmpty(_location)) return null;
				return new LocationInfo(_location);
            }
            set
            {
				if (value == null)
				{
					if (!string.IsNullOrEmpty(_location))
						_location = null;
				}
				else
				{
					if (!ValueUtility.AreValuesEqual(value.Name, _location))
					{
						_location = value.Name;
					}	
				}
			}
        }

        #endregion

        #region Formatting/Display members
        // Formats a string for display based on the user values.
        // Each piece has fallbacks if the values are null

        public string NameAndPhone
        {
            get
            {
                // Both display strings come from UserInfo's formatters; reading Phone here creates
                // the phone contact if it does not exist yet.
                return UserInfo.FormatNameAndPhone(this.FullName, this.Phone);
            }
        }

        public string NameAndId
        {
            get
            {
                return UserInfo.FormatNameAndId(this.FullName, this.EmployeeId);
            }
		}
		#endregion

		public static UserWithInvoiceInfo ConvertUserToUserWithInvoiceInfo(User user)
		{
			// A null user gives null, not an empty record.
			UserWithInvoiceInfo result = null;
			
			if (user != null)
			{
				result = new UserWithInvoiceInfo();
				result.Id = user.Id;
				result.FullName = user.FullName;
				result.EmployeeId = user.EmployeeId;
				// Reading result.Phone creates the result's own PhoneContact, so the number and
				// extension are copied into it instead of sharing the user's contact.
				result.Phone.Number = user.Phone.Number;
				result.Phone.Extension = user.Phone.Extension;
				// These go through the setters, so only the name or number of each user value is
				// kept, and null values leave the field cleared.
				result.Department = user.Department;
				result.DepartmentNumber = user.DepartmentNumber;
				result.Location = user.Location;
			}

			return result;
		}
        #region IClonableBOMObject Members

        public object Clone()
        {
            return this.Clone(true);
        }

        public object Clone(bool deepClone)
        {
            return this.Clone(deepClone, false);
        }

        /// <summary>
        /// Copies fields shallowly, whatever deepClone is. When clearId is true, the clone's Id is 0.
        /// </summary>
        public object Clone(bool deepClone, bool clearId)
        {   
            UserWithInvoiceInfo c = new UserWithInvoiceInfo();
            
            // With clearId set the clone keeps Id 0, which also makes Equals fall back to
            // comparing full names.
            if (!clearId)
            {
                c._id = this._id;
            }
            c._fullName = this._fullName;
            c._employeeId = this._employeeId;
            c._phone = this._phone;
            c._phoneExtension = this._phoneExtension;
            c._location = this._location;
            c._department = this._department;
            c._departmentNumber = this._departmentNumber;

            return c;
        }

        #endregion

        #region IComparable Members

        public override bool Equals(object obj)
        {
            // If either Id is 0, the full names are compared instead.
            if ((obj != null) && (obj is UserWithInvoiceInfo))
            {
                // Example: Id 4 against Id 4 is equal whatever the names; Id 4 against Id 0
                // compares FullName only, so two records with matching names are equal.
                if (this.Id == 0 || ((UserWithInvoiceInfo)obj).Id == 0)
                {
                    return this.FullName == ((UserWithInvoiceInfo)obj).FullName;
                }
                else
                {
                    return this.Id == ((UserWithInvoiceInfo)obj).Id;
                }

            }
            return false;
        }

        public override int GetHashCode()
        {
            // A constant hash stays consistent with Equals whichever of Id or FullName it
            // compares, at the cost of all instances sharing one hash bucket.
            return 0;
        }

        #endregion
    }
}
