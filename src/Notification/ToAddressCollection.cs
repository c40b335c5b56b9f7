using System;
using BrariVan.Framework.ErrorHandling;
using BrariVan.Utility.Common;

namespace BrariVan.Core.BOM.Notification
{
    /// <summary>
    /// Represents a collection of ToAddress.
    /// </summary>
    [Serializable]
    public class ToAddressCollection : BindingCollection<ToAddress>
    {
        /// <summary>
        /// Converts a single address to a collection, with an empty collection for a null input.
        /// </summary>
        /// <param name="toAddress">To address.</param>
        /// <returns></returns>
        public static ToAddressCollection ConvertToCollection(ToAddress toAddress)
        {
            // A null input gives an empty collection rather than null, so callers can enumerate
            // the result directly.
            ToAddressCollection addresses = new ToAddressCollection();
            if (toAddress != null)
            {
                // The instance is added as is, without the splitting and trimming that Add(string)
                // applies.
                addresses.Add(toAddress);
            }
            return addresses;
        }

        /// <summary>
        /// Add a ToAddress to the end of the collection, and populates the address with the input
        /// </summary>
        /// <param name="address">The address to add.</param>
        public void Add(string address)
        {
            // Call the add method that takes both
            Add(address, null);
        }

        /// <summary>
        /// Add a ToAddress to the end of the collection, and populates the address with the input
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
                    // Pieces that are blank after trimming are skipped. The one display name is
                    // applied to every piece, and a null name falls back to the address. Nothing
                    // stops the same address being added twice.
                    if (ValueUtility.IsNotEmptyOrNullString(testString))
                    {
                        // We can now add it to the colleciton
                        Add(new ToAddress(testString, displayName ?? testString));
                    }
                }
            }
        }

        /// <summary>
        /// Add each ToAddress to the collection
        /// </summary>
        /// <param name="addresses">The addresses to add from.</param>
        public void Add(ToAddressCollection addresses)
        {
            // A null source collection adds nothing.
            if (addresses != null)
            {
                foreach (ToAddress address in addresses)
                {
                    // Each entry is re-added through Add(string, string), so its address is split
                    // and trimmed again and new ToAddress instances are created. An address
                    // containing ";" becomes several entries, each carrying the original display
                    // name.
                    Add(address.Address, address.DisplayName);
                }
            }
        }

        #region ToString
        /// <summary>
        /// Returns a delimited <see cref="System.String"/> of the helpdesk email addresses
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            string returnString = "";
            foreach (ToAddress address in this)
            {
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
            // Addresses only, joined with ";" and no spaces. An empty collection yields
            // String.Empty.
            string returnString = String.Empty;
            foreach (ToAddress address in this)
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
        /// <summary>
        /// Initializes a new empty instance of the <see cref="T:BrariVan.Core.BOM.Notification.ToAddressCollection"></see> class.
        /// </summary>
        public ToAddressCollection()
        {
        }

        /// <summary>
        /// Initializes an instance of the <see cref="T:BrariVan.Core.BOM.Notification.ToAddressCollection"></see> class which
        /// will be a copy of the type specified and
        /// will contain the items specified by the input.
        /// </summary>
        public ToAddressCollection(System.Collections.IList l)
            : base(new BaseToAddressCollection(l)) { }

        /// <summary>
        /// Initializes an instance of the <see cref="T:BrariVan.Core.BOM.Notification.ToAddressCollection"></see> class
        /// which contains the items specified by the input and is of the same type as input unless it exceeds the maximum capacity,
        /// in which case it initializes the collection to empty.
        /// </summary>
        public ToAddressCollection(System.Collections.IList l, int maxCapacity)
            : base(new BaseToAddressCollection(l, maxCapacity)) { }

        /// <summary>
        /// Initializes an instance of the <see cref="T:BrariVan.Core.BOM.Notification.ToAddressCollection"></see> class which
        /// will serve as a property of the object having the specified target field name and
        /// will contain the items specified by the input.
        /// </summary>
        public ToAddressCollection(System.Collections.IList l, object source, string targetFieldName)
            : base(new BaseToAddressCollection(l, source, targetFieldName)) { }
    }
}
