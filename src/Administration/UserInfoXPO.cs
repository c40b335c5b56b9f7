/*
 * Persistent DevExpress XPO class that maps user id, full name, employee id and phone to columns
 * of the table or view named in its Persistent attribute, with UserID as the key.
 */
using System;

using DevExpress.Xpo;

using BrariVan.Core.BOM.Common;

namespace BrariVan.Core.BOM.Administration
{
	/// <remarks>
	/// User Information
	/// </remarks>
    [Persistent("vTIUSER$Lookup")]
	public class UserInfoXPO : BrariVanXPLiteObject
	{
        private int _userID;
        private String _fullName;
        private String _employeeID;
        private String _phone;

        [Key(), Persistent("USERID")]
        public int UserID
        {
            get { return _userID; }
            // SetPropertyValue stores the value and lets XPO track the change, which a plain field
            // assignment would not.
            set { SetPropertyValue("UserID", ref _userID, value); }
        }
        /// <summary>
        /// Size sets the mapped column length to 50 characters. The other string columns use 30.
        /// </summary>
        [Size(50)]
        [Persistent("FULLNAME")]
        public String FullName
        {
            get { return _fullName; }
            set { SetPropertyValue("FullName", ref _fullName, value); }
        }
        [Size(30)]
        [Persistent("EMPLOYEE_ID")]
        public String EmployeeID
        {
            get { return _employeeID; }
            set { SetPropertyValue("EmployeeID", ref _employeeID, value); }
        }
        [Size(30)]
        [Persistent("PHONE")]
        public String Phone
        {
            get { return _phone; }
            set { SetPropertyValue("Phone", ref _phone, value); }
        }

		#region Constructor

        /// <summary>
        /// XPO needs this Session constructor to create and load instances.
        /// </summary>
        public UserInfoXPO(Session session) : base(session) { }

		#endregion
	}
}
