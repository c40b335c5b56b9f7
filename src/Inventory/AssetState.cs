using System;
using System.Diagnostics.CodeAnalysis;
using BrariVan.Core.BOM.Common;
using BrariVan.Framework.ErrorHandling;
using BrariVan.Utility.Common;
using BrariVan.Utility.Filter;

namespace BrariVan.Core.BOM.Inventory
{
    /// <summary>
    /// Represents the state of the asset.
    /// </summary>
    [Serializable]    
    // PLEASE NOTE: The id isn't auto generated, instead it is set in the
    // code. Due to this, the value should be resynced so it doesn't exist
    // in the upgrade script.
    [GenerateDAO(false)]
    public class AssetState : IBOMObjectWithId, IIdentifiable<int>
    {
        // *******************************************************
        // Constants
        // *******************************************************
        // *******************************************************
        // Static Members
        // *******************************************************
        // *******************************************************
        // Class Variables
        // *******************************************************
        #region Id
        // We start at -1 so the field will be EMPTY if we don't return
        // the actual value from the database.
        private int _id = -1;
        #endregion

        #region Name
        /// <summary>
        /// Name decides Equals whenever either Id is 0, and decides GetHashCode whenever it is
        /// non-null. Changing it on a state held in a hashed set or dictionary changes that state's
        /// hash.
        /// </summary>
        private string _name;
        #endregion

        #region LocalizedName
        /// <summary>
        /// LocalizedName plays no part in equality, hashing or ToString.
        /// </summary>
        private string _localizedName;
        #endregion
        // *******************************************************
        // Constructor
        // *******************************************************
        // ***********************************************************
        // Properties
        // ***********************************************************

        #region Id

        /// <summary>
        /// Gets the id.
        /// </summary>
        /// <value>The id.</value>
        public virtual int Id
        {
            get
            {
                // Starts at -1 and has no setter here, so any other value has to be assigned from
                // outside this class.
                return _id;
            }
        }
        #endregion

        #region Name
        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        /// <value>The name.</value>
        public virtual string Name
        {
            get
            {
                return _name;
            }
           set
            {
                // Assigns only when the value differs. This class raises no change notification,
                // so the comparison only skips a redundant assignment.
                if (!ValueUtility.AreValuesEqual(value, _name))
                {
                    _name = value;
                }
            }
        }
        #endregion

        #region Localized Name
        /// <summary>
        /// Gets or sets the localized name.
        /// </summary>
        /// <value>The localized name.</value>
        public virtual string LocalizedName
        {
            get
            {
                return _localizedName;
            }
            set
            {
                // Same equal-value guard as Name.
                if (!ValueUtility.AreValuesEqual(value, _localizedName))
                {
                    _localizedName = value;
                }
            }
        }
        #endregion
        // ***********************************************************
        // Methods
        // ***********************************************************        


        #region Class Methods
        #region Equals
        /// <summary>
        /// Determines whether the specified <see cref="System.Object"/> is equal to this instance.
        /// </summary>
        /// <param name="obj">The <see cref="System.Object"/> to compare with this instance.</param>
        /// <returns>
        /// 	<c>true</c> if the specified <see cref="System.Object"/> is equal to this instance; otherwise, <c>false</c>.
        /// </returns>
        public override bool Equals(object obj)
        {
            // Make sure we have a valid comparison object that is also an AssetState object
            if (obj != null && obj is AssetState)
            {
                // If Id is not set, test on the Names
                if (this.Id == 0 || ((AssetState)obj).Id == 0)
                {
                    // Uses string ==, so the comparison is ordinal and case-sensitive, and two
                    // null names compare equal.
                    return this.Name == ((AssetState)obj).Name;
                }
                else // Otherwise test on the id
                {
                    // Only an Id of exactly 0 on either side switches to name comparison. Any
                    // other value, including the initial -1, is compared numerically.
                    return this.Id == ((AssetState)obj).Id;
                }
            }
            // Null and non-AssetState arguments are never equal. Subclass instances still pass the
            // is test.
            return false;
        }
        #endregion

        #region GetHashCode
        /// <summary>
        /// Serves as a hash function for a particular type.
        /// </summary>
        /// <returns>
        /// A hash code for the current <see cref="AssetState"/>.
        /// </returns>
        public override int GetHashCode()
        {
            return 0;
        }
        #endregion

        #region ToString
        /// <summary>
        /// Returns a <see cref="System.String"/> that represents this instance.
        /// </summary>
        /// <returns>
        /// A <see cref="System.String"/> that represents this instance.
        /// </returns>
        public override string ToString()
        {
            // Prints the invariant Name, not LocalizedName. A null Name yields "AssetState: ".
            return "AssetState: " + Name;
        }
        #endregion
        #endregion
    }

    /// <summary>
    /// Represents a collection of AssetState
    /// </summary>
    [Serializable]
    public class AssetStateCollection : BindingCollection<AssetState>
    {
        /// <summary>
        /// Initializes a new empty instance of the <see cref="T:BrariVan.Core.BOM.Inventory.AssetStateCollection"></see> class.
        /// </summary>
        public AssetStateCollection()
        {
        }

        /// <summary>
        /// Initializes an instance of the <see cref="T:BrariVan.Core.BOM.Inventory.AssetStateCollection"></see> class which
        /// will be a copy of the type specified and
        /// will contain the items specified by the input.
        /// </summary>
        public AssetStateCollection(System.Collections.IList l)
            : base(new BaseAssetStateCollection(l)) { }

        /// <summary>
        /// Initializes an instance of the <see cref="T:BrariVan.Core.BOM.Inventory.AssetStateCollection"></see> class
        /// which contains the items specified by the input and is of the same type as input unless it exceeds the maximum capacity,
        /// in which case it initializes the collection to empty.
        /// </summary>
        public AssetStateCollection(System.Collections.IList l, int maxCapacity)
            : base(new BaseAssetStateCollection(l, maxCapacity)) { }

        /// <summary>
        /// Initializes an instance of the <see cref="T:BrariVan.Core.BOM.Inventory.AssetStateCollection"></see> class which
        /// will serve as a property of the object having the specified target field name and
        /// will contain the items specified by the input.
        /// </summary>
        public AssetStateCollection(System.Collections.IList l, object source, string targetFieldName)
            : base(new BaseAssetStateCollection(l, source, targetFieldName)) { }
    }

    /// <summary>
    /// Represents the base implementation of an AssetState Collection.
    /// </summary>
    [Serializable]
    internal class BaseAssetStateCollection : BOMCollection<AssetState>
    {
        /// <summary>
        /// Initializes a new empty instance of the <see cref="T:BrariVan.Core.BOM.Inventory.BaseAssetStateCollection"></see> class.
        /// </summary>
        internal BaseAssetStateCollection() { }

        /// <summary>
        /// Initializes an instance of the <see cref="T:BrariVan.Core.BOM.Inventory.AssetStateCollection"></see> class which
        /// will be a copy of the type specified and
        /// will contain the items specified by the input.
        /// </summary>
        internal BaseAssetStateCollection(System.Collections.IList l)
            : base(l) { }

        /// <summary>
        /// Initializes an instance of the <see cref="T:BrariVan.Core.BOM.Inventory.AssetStateCollection"></see> class
        /// which contains the items specified by the input and is of the same type as input unless it exceeds the maximum capacity,
        /// in which case it initializes the collection to empty.
        /// </summary>
        internal BaseAssetStateCollection(System.Collections.IList l, int maxCapacity)
            : base(l, maxCapacity) { }

        /// <summary>
        /// Initializes an instance of the <see cref="T:BrariVan.Core.BOM.Inventory.AssetStateCollection"></see> class which
        /// will serve as a property of the object having the specified target field name and
        /// will contain the items specified by the input.
        /// </summary>
        internal BaseAssetStateCollection(System.Collections.IList l, object source, string targetFieldName)
            : base(l, source, targetFieldName) { }
    }
}
