using System;
using BrariVan.Framework.ErrorHandling;
using BrariVan.Utility.Common;

namespace BrariVan.Core.BOM.Notification
{
    /// <summary>
    /// Represents a collection of CcAddress.
    /// </summary>
    [Serializable]
    public class CcAddressCollection : BindingCollection<CcAddress>
    {
        /// <summary>
        /// Add a CcAddress to the end of the collection, and populates the address with the input.  Will handle
        /// properly formatted semi colon delimited addresses to create several addresses from one string
        /// </summary>
        /// <param name="address">The address to add.</param>
        public void Add(string address)
        {
            // Call the add method that takes both
            Add(address, null);
        }

        /// <summary>
        /// Add a CcAddress to the end of the collection, and populates the address with the input. Will handle
        /// properly formatted semi colon delimited addresses to create several addresses from one string
        /// </summary>
        /// <param name="address">The address to add.</param>
        /// <param name="displayName">Name of the display.</param>
        public void Add(string address, string displayName)
        {
            // A null or empty input adds nothing and raises no error.
            if (ValueUtility.IsNotEmptyOrNullString(address))
            {
                // First see if there are additional entries in this string (there could be seperated by a ";")
                string[] addresses = address.Split(new char[] {',', ';'});
                foreach (string a in addresses)
                {
                    // Make sure it is non-empty after a trim
                    string testString = a.Trim();
                    // Blank pieces after trimming are skipped. The same display name goes on every
                    // piece, and a null display name falls back to the address itself. There is no
                    // duplicate check.
                    if (ValueUtility.IsNotEmptyOrNullString(testString))
                    {
                        // We can now add it to the colleciton
                        Add(new CcAddress(testString, displayName ?? testString));
                    }
                }
            }
        }
        
        /// <summary>
        /// Initializes a new empty instance of the <see cref="T:BrariVan.Core.BOM.Notification.CcAddressCollection"></see> class.
        /// </summary>
        public CcAddressCollection()
        {
        }

        /// <summary>
        /// Initializes an instance of the <see cref="T:BrariVan.Core.BOM.Notification.CcAddressCollection"></see> class which
        /// will be a copy of the type specified and
        /// will contain the items specified by the input.
        /// </summary>
        public CcAddressCollection(System.Collections.IList l)
            : base(new BaseCcAddressCollection(l)) { }

        /// <summary>
        /// Initializes an instance of the <see cref="T:BrariVan.Core.BOM.Notification.CcAddressCollection"></see> class
        /// which contains the items specified by the input and is of the same type as input unless it exceeds the maximum capacity,
        /// in which case it initializes the collection to empty.
        /// </summary>
        public CcAddressCollection(System.Collections.IList l, int maxCapacity)
            : base(new BaseCcAddressCollection(l, maxCapacity)) { }

        /// <summary>
        /// Initializes an instance of the <see cref="T:BrariVan.Core.BOM.Notification.CcAddressCollection"></see> class which
        /// will serve as a property of the object having the specified target field name and
        /// will contain the items specified by the input.
        /// </summary>
        public CcAddressCollection(System.Collections.IList l, object source, string targetFieldName)
            : base(new BaseCcAddressCollection(l, source, targetFieldName)) { }
        
        #region ToString
        /// <summary>
        /// Returns a delimited <see cref="System.String"/> of the helpdesk email addresses
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            string returnString = "";
            foreach (CcAddress address in this)
            {
                // The separator test looks at the accumulated string, so no leading ";" is written
                // before the first entry.
                if (ValueUtility.IsNotEmptyOrNullString(returnString))
                {
                    returnString += ";";
                }
                string entry = address.Address;
                if (ValueUtility.IsNotEmptyOrNullString(address.DisplayName))
                {
                    entry = String.Format("{0} <{1}>", address.DisplayName, entry);
                }
                returnString += entry;
            }
            return returnString;
        }
        #endregion
        #region DelimitedAddresses
        /// <summary>
        /// Returns a delimited <see cref="System.String"/> of the helpdesk email addresses.  This method differs
        /// from ToString, in that it does not include "display names"
        /// </summary>
        /// <returns></returns>
        public string DelimitedAddresses()
        {
            string returnString = String.Empty;
            foreach (CcAddress address in this)
            {
                if (ValueUtility.IsNotEmptyOrNullString(returnString))
                {
                    returnString += ";";
                }
                returnString += address.Address;
            }
            return returnString;
        }
        #endregion

    }
}
