using System;
using BrariVan.Framework.ErrorHandling;
using BrariVan.Utility.Common;

namespace BrariVan.Core.BOM.Notification
{
    /// <summary>
    /// Represents a collection of BccAddress.
    /// </summary>
    [Serializable]
    public class BccAddressCollection : BindingCollection<BccAddress>
    {
        /// <summary>
        /// Add a BccAddress to the end of the collection, and populates the address with the input
        /// </summary>
        /// <param name="address">The address to add.</param>
        public void Add(string address)
        {
            // Call the add method that takes both
            Add(address, null);
        }

        /// <summary>
        /// Add a BccAddress to the end of the collection, and populates the address with the input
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
                    if (ValueUtility.IsNotEmptyOrNullString(testString))
                    {
                        // We can now add it to the colleciton
                        Add(new BccAddress(testString, displayName ?? testString));
                    }
                }
            }
        }

        /// <summary>
        /// Initializes a new empty instance of the <see cref="T:BrariVan.Core.BOM.Notification.BccAddressCollection"></see> class.
        /// </summary>
        public BccAddressCollection()
        {
        }

        /// <summary>
        /// Initializes an instance of the <see cref="T:BrariVan.Core.BOM.Notification.BccAddressCollection"></see> class which
        /// will be a copy of the type specified and
        /// will contain the items specified by the input.
        /// </summary>
        public BccAddressCollection(System.Collections.IList l)
            : base(new BaseBccAddressCollection(l)) { }

        /// <summary>
        /// Initializes an instance of the <see cref="T:BrariVan.Core.BOM.Notification.BccAddressCollection"></see> class
        /// which contains the items specified by the input and is of the same type as input unless it exceeds the maximum capacity,
        /// in which case it initializes the collection to empty.
        /// </summary>
        public BccAddressCollection(System.Collections.IList l, int maxCapacity)
            : base(new BaseBccAddressCollection(l, maxCapacity)) { }

        /// <summary>
        /// Initializes an instance of the <see cref="T:BrariVan.Core.BOM.Notification.BccAddressCollection"></see> class which
        /// will serve as a property of the object having the specified target field name and
        /// will contain the items specified by the input.
        /// </summary>
        public BccAddressCollection(System.Collections.IList l, object source, string targetFieldName)
            : base(new BaseBccAddressCollection(l, source, targetFieldName)) { }
    }
}
