using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using BrariVan.Core.BOM.Common;
using BrariVan.Framework.ErrorHandling;
using BrariVan.Utility.Common;
using BrariVan.Utility.Filter;

namespace BrariVan.Core.BOM.Inventory
{
    #region InstalledSoftwareCount
    /// <summary>
    /// Represents the information for counting installed software count.
    /// </summary>
    [Serializable]
    public class InstalledSoftwareCountCollection : BindingCollection<InstalledSoftwareCount>
    {
        /// <summary>
        /// Initializes a new empty instance of the <see cref="T:BrariVan.Core.BOM.Inventory.InstalledSoftwareCountCollection"></see> class.
        /// </summary>
        public InstalledSoftwareCountCollection()
        {
        }

        /// <summary>
        /// Initializes an instance of the <see cref="T:BrariVan.Core.BOM.Inventory.InstalledSoftwareCountCollection"></see> class which
        /// will be a copy of the type specified and
        /// will contain the items specified by the input.
        /// </summary>
        public InstalledSoftwareCountCollection(System.Collections.IList l)
            : base(new BaseInstalledSoftwareCountCollection(l)) { }

        /// <summary>
        /// Initializes an instance of the <see cref="T:BrariVan.Core.BOM.Inventory.InstalledSoftwareCountCollection"></see> class
        /// which contains the items specified by the input and is of the same type as input unless it exceeds the maximum capacity,
        /// in which case it initializes the collection to empty.
        /// </summary>
        public InstalledSoftwareCountCollection(System.Collections.IList l, int maxCapacity)
            : base(new BaseInstalledSoftwareCountCollection(l, maxCapacity)) { }

        /// <summary>
        /// Initializes an instance of the <see cref="T:BrariVan.Core.BOM.Inventory.InstalledSoftwareCountCollection"></see> class which
        /// will serve as a property of the object having the specified target field name and
        /// will contain the items specified by the input.
        /// </summary>
        public InstalledSoftwareCountCollection(System.Collections.IList l, object source, string targetFieldName)
            : base(new BaseInstalledSoftwareCountCollection(l, source, targetFieldName)) { }
    }

    /// <summary>
    /// Represents the base implementation of an InstalledSoftwareCount Collection.
    /// </summary>
    [Serializable]
    internal class BaseInstalledSoftwareCountCollection : BOMCollection<InstalledSoftwareCount>
    {
        /// <summary>
        /// Initializes a new empty instance of the <see cref="T:BrariVan.Core.BOM.Inventory.BaseInstalledSoftwareCountCollection"></see> class.
        /// </summary>
        internal BaseInstalledSoftwareCountCollection() { }

        /// <summary>
        /// Initializes an instance of the <see cref="T:BrariVan.Core.BOM.Inventory.InstalledSoftwareCountCollection"></see> class which
        /// will be a copy of the type specified and
        /// will contain the items specified by the input.
        /// </summary>
        internal BaseInstalledSoftwareCountCollection(System.Collections.IList l)
            : base(l) { }

        /// <summary>
        /// Initializes an instance of the <see cref="T:BrariVan.Core.BOM.Inventory.InstalledSoftwareCountCollection"></see> class
        /// which contains the items specified by the input and is of the same type as input unless it exceeds the maximum capacity,
        /// in which case it initializes the collection to empty.
        /// </summary>
        internal BaseInstalledSoftwareCountCollection(System.Collections.IList l, int maxCapacity)
            : base(l, maxCapacity) { }

        /// <summary>
        /// Initializes an instance of the <see cref="T:BrariVan.Core.BOM.Inventory.InstalledSoftwareCountCollection"></see> class which
        /// will serve as a property of the object having the specified target field name and
        /// will contain the items specified by the input.
        /// </summary>
        internal BaseInstalledSoftwareCountCollection(System.Collections.IList l, object source, string targetFieldName)
            : base(l, source, targetFieldName) { }
    }
    #endregion
    #region InstalledFileCount
    /// <summary>
    /// Represents the information for counting installed file count.
    /// </summary>
    [Serializable]
    public class InstalledFileCountCollection : BindingCollection<InstalledFileCount>
    {
        /// <summary>
        /// Initializes a new empty instance of the <see cref="T:BrariVan.Core.BOM.Inventory.InstalledFileCountCollection"></see> class.
        /// </summary>
        public InstalledFileCountCollection()
        {
        }

        /// <summary>
        /// Initializes an instance of the <see cref="T:BrariVan.Core.BOM.Inventory.InstalledFileCountCollection"></see> class which
        /// will be a copy of the type specified and
        /// will contain the items specified by the input.
        /// </summary>
        public InstalledFileCountCollection(System.Collections.IList l)
            : base(new BaseInstalledFileCountCollection(l)) { }

        /// <summary>
        /// Initializes an instance of the <see cref="T:BrariVan.Core.BOM.Inventory.InstalledFileCountCollection"></see> class
        /// which contains the items specified by the input and is of the same type as input unless it exceeds the maximum capacity,
        /// in which case it initializes the collection to empty.
        /// </summary>
        public InstalledFileCountCollection(System.Collections.IList l, int maxCapacity)
            : base(new BaseInstalledFileCountCollection(l, maxCapacity)) { }

        /// <summary>
        /// Initializes an instance of the <see cref="T:BrariVan.Core.BOM.Inventory.InstalledFileCountCollection"></see> class which
        /// will serve as a property of the object having the specified target field name and
        /// will contain the items specified by the input.
        /// </summary>
        public InstalledFileCountCollection(System.Collections.IList l, object source, string targetFieldName)
            : base(new BaseInstalledFileCountCollection(l, source, targetFieldName)) { }
    }

    /// <summary>
    /// Represents the base implementation of an InstalledFileCount Collection.
    /// </summary>
    [Serializable]
    internal class BaseInstalledFileCountCollection : BOMCollection<InstalledFileCount>
    {
        /// <summary>
        /// Initializes a new empty instance of the <see cref="T:BrariVan.Core.BOM.Inventory.BaseInstalledFileCountCollection"></see> class.
        /// </summary>
        internal BaseInstalledFileCountCollection() { }

        /// <summary>
        /// Initializes an instance of the <see cref="T:BrariVan.Core.BOM.Inventory.InstalledFileCountCollection"></see> class which
        /// will be a copy of the type specified and
        /// will contain the items specified by the input.
        /// </summary>
        internal BaseInstalledFileCountCollection(System.Collections.IList l)
            : base(l) { }

        /// <summary>
        /// Initializes an instance of the <see cref="T:BrariVan.Core.BOM.Inventory.InstalledFileCountCollection"></see> class
        /// which contains the items specified by the input and is of the same type as input unless it exceeds the maximum capacity,
        /// in which case it initializes the collection to empty.
        /// </summary>
        internal BaseInstalledFileCountCollection(System.Collections.IList l, int maxCapacity)
            : base(l, maxCapacity) { }

        /// <summary>
        /// Initializes an instance of the <see cref="T:BrariVan.Core.BOM.Inventory.InstalledFileCountCollection"></see> class which
        /// will serve as a property of the object having the specified target field name and
        /// will contain the items specified by the input.
        /// </summary>
        internal BaseInstalledFileCountCollection(System.Collections.IList l, object source, string targetFieldName)
            : base(l, source, targetFieldName) { }
    }
    #endregion
    #region AssetPropertyDefinitionCollection
    /// <summary>
    /// Represents a collection of AssetPropertyDefinition.
    /// </summary>
    [Serializable]
    public class AssetPropertyDefinitionCollection : BindingCollection<AssetPropertyDefinition>
    {
        /// <summary>
        /// Finds the specified <see cref="AssetPropertyDefinition"/> in the collection using the specified id.
        /// </summary>
        /// <param name="id">The id of the object to find in the collection.</param>
        /// <returns>The specified asset propertydefinition</returns>
        public AssetPropertyDefinition Find(int id)
        {
            // Starts null, so an id that matches nothing returns null, and callers must check
            // before use.
            AssetPropertyDefinition apd = null;
            // Test each object in the collection and see if they match the id
            // if so, save it in the local variable to be returned
            foreach (AssetPropertyDefinition obj in this)
            {
                // The loop does not stop at the first hit. If two definitions share an id, the
                // last one in collection order is returned, and every lookup scans the whole
                // collection.
                if (obj.Id == id)
                {
                    apd = obj;
                }
            }
            // The search uses Id alone; no other field of the definition is compared.
            return apd;
        }
        /// <summary>
        /// Initializes a new empty instance of the <see cref="T:BrariVan.Core.BOM.Inventory.AssetPropertyDefinitionCollection"></see> class.
        /// </summary>
        public AssetPropertyDefinitionCollection()
        {
        }

        /// <summary>
        /// Initializes an instance of the <see cref="T:BrariVan.Core.BOM.Inventory.AssetPropertyDefinitionCollection"></see> class which
        /// will be a copy of the type specified and
        /// will contain the items specified by the input.
        /// </summary>
        public AssetPropertyDefinitionCollection(System.Collections.IList l)
            : base(new BaseAssetPropertyDefinitionCollection(l)) { }

        /// <summary>
        /// Initializes an instance of the <see cref="T:BrariVan.Core.BOM.Inventory.AssetPropertyDefinitionCollection"></see> class
        /// which contains the items specified by the input and is of the same type as input unless it exceeds the maximum capacity,
        /// in which case it initializes the collection to empty.
        /// </summary>
        public AssetPropertyDefinitionCollection(System.Collections.IList l, int maxCapacity)
            : base(new BaseAssetPropertyDefinitionCollection(l, maxCapacity)) { }

        /// <summary>
        /// Initializes an instance of the <see cref="T:BrariVan.Core.BOM.Inventory.AssetPropertyDefinitionCollection"></see> class which
        /// will serve as a property of the object having the specified target field name and
        /// will contain the items specified by the input.
        /// </summary>
        public AssetPropertyDefinitionCollection(System.Collections.IList l, object source, string targetFieldName)
            : base(new BaseAssetPropertyDefinitionCollection(l, source, targetFieldName)) { }
    }
    #endregion

    #region InstalledSoftwareCount
    /// <summary>
    /// Represents the count for the number of software of type on an asset
    /// </summary>
    [Serializable]
    // PLEASE NOTE: The id isn't auto generated, instead it is generated based
    // on the combination of the two int ids because a pair should be unique.
    // Instead of it being uniqued populated by Xpo, it is set in the
    // mapping code. Due to this, the value should be resynced so it doesn't exist
    // in the upgrade script.
    [GenerateDAO(false)]
    public class InstalledSoftwareCount : INotifyPropertyChanged, IBOMObjectWithId, IIdentifiable<int>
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
        private int _id;
        #endregion

        #region Used Count
        /// <summary>
        /// Counts are plain ints with no range check. A negative value, or a used count above the
        /// authorized count, is stored as given.
        /// </summary>
        private int _usedCount;
        #endregion

        #region Authorized Count
        /// <summary>
        /// The authorized count is independent of the used count, and nothing in this class
        /// compares the two.
        /// </summary>
        private int _authorizedCount;
        #endregion
        // *******************************************************
        // Constructor
        // *******************************************************

        /// <summary>
        /// Initializes a new instance of the <see cref="InstalledSoftwareCount"/> class.
        /// </summary>
        public InstalledSoftwareCount()
        {
        }

        // ***********************************************************
        // Events
        // ***********************************************************

        #region PropertyChanged
        /// <summary>
        /// Notification of a change.
        /// </summary>
        /// <seealso cref="INotifyPropertyChanged"/>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
        #endregion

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
                // There is no setter; per the note on the class, the value is filled in by the
                // mapping code. Equals is not overridden, so two instances carrying the same Id
                // are still distinct objects.
                return _id;
            }
        }
        #endregion

        #region UsedCount
        /// <summary>
        /// Gets or sets the used count.
        /// </summary>
        /// <value>The used count.</value>
        public virtual int UsedCount
        {
            get
            {
                return _usedCount;
            }
            set
            {
                // An equal value returns early, so bound controls get no PropertyChanged for an
                // assignment that changes nothing.
                if (!ValueUtility.AreValuesEqual(value, this._usedCount))
                {
                    _usedCount = value;
                    // The literal must match the property name exactly, or bindings listening for
                    // UsedCount will not refresh.
                    NotifyPropertyChanged("UsedCount");
                }
            }
        }
        #endregion

        #region AuthorizedCount
        /// <summary>
        /// Gets or sets the authorized count.
        /// </summary>
        /// <value>The authorized count.</value>
        public virtual int AuthorizedCount
        {
            get
            {
                return _authorizedCount;
            }
            set
            {
                // Same equal-value guard as UsedCount.
                if (!ValueUtility.AreValuesEqual(value, this._authorizedCount))
                {
                    _authorizedCount = value;
                    // The literal must stay in step with the property name, as for UsedCount.
                    NotifyPropertyChanged("AuthorizedCount");
                }
            }
        }
        #endregion
        // *******************************************************
        // Methods
        // *******************************************************

        #region Methods
        #region NotifyPropertyChanged
        /// <summary>
        /// Notifies that a property of this object has changed.
        /// </summary>
        /// <param name="eventInformation">Property name to fire event with.</param>
        private void NotifyPropertyChanged(string eventInformation)
        {
            // Notify the event only if it is not null
            if (PropertyChanged != null)
            {
                // The event field is NonSerialized, so after deserialization PropertyChanged is
                // null. Until handlers subscribe again, this call is skipped.
                PropertyChanged(this, new PropertyChangedEventArgs(eventInformation));
            }
        }
        #endregion
        #endregion
        // *******************************************************
        // Private Methods
        // *******************************************************
    }
    #endregion

    #region InstalledFileCount
    /// <summary>
    /// Represents the count for the number of software of type on an asset
    /// </summary>
    [Serializable]
    // PLEASE NOTE: The id isn't auto generated, instead it is generated based
    // on the combination of the two int ids because a pair should be unique.
    // Instead of it being uniqued populated by Xpo, it is set in the
    // mapping code. Due to this, the value should be resynced so it doesn't exist
    // in the upgrade script.
    [GenerateDAO(false)]
    public class InstalledFileCount : INotifyPropertyChanged, IBOMObjectWithId, IIdentifiable<int>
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
        private int _id;
        #endregion

        #region Used Count
        /// <summary>
        /// Counts are plain ints with no range check, the same as InstalledSoftwareCount; no
        /// relation between used and authorized is enforced.
        /// </summary>
        private int _usedCount;
        #endregion

        #region Authorized Count
        private int _authorizedCount;
        #endregion
        // *******************************************************
        // Constructor
        // *******************************************************

        /// <summary>
        /// Initializes a new instance of the <see cref="InstalledFileCount"/> class.
        /// </summary>
        public InstalledFileCount()
        {
        }

        // ***********************************************************
        // Events
        // ***********************************************************

        #region PropertyChanged
        /// <summary>
        /// Notification of a change.
        /// </summary>
        /// <seealso cref="INotifyPropertyChanged"/>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
        #endregion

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
                // There is no setter; per the note on the class, the value comes from the mapping
                // code. Equality stays by reference, because Equals is not overridden.
                return _id;
            }
        }
        #endregion

        #region UsedCount
        /// <summary>
        /// Gets or sets the used count.
        /// </summary>
        /// <value>The used count.</value>
        public virtual int UsedCount
        {
            get
            {
                return _usedCount;
            }
            set
            {
                // An equal value returns early, so no PropertyChanged fires for a no-op
                // assignment.
                if (!ValueUtility.AreValuesEqual(value, this._usedCount))
                {
                    _usedCount = value;
                    // The literal must match the property name for bound views to refresh.
                    NotifyPropertyChanged("UsedCount");
                }
            }
        }
        #endregion

        #region AuthorizedCount
        /// <summary>
        /// Gets or sets the authorized count.
        /// </summary>
        /// <value>The authorized count.</value>
        public virtual int AuthorizedCount
        {
            get
            {
                return _authorizedCount;
            }
            set
            {
                // Same equal-value guard as UsedCount.
                if (!ValueUtility.AreValuesEqual(value, this._authorizedCount))
                {
                    _authorizedCount = value;
                    // Keep this literal in step with the property name.
                    NotifyPropertyChanged("AuthorizedCount");
                }
            }
        }
        #endregion
        // *******************************************************
        // Methods
        // *******************************************************

        #region Methods
        #region NotifyPropertyChanged
        /// <summary>
        /// Notifies that a property of this object has changed.
        /// </summary>
        /// <param name="eventInformation">Property name to fire event with.</param>
        private void NotifyPropertyChanged(string eventInformation)
        {
            // Notify the event only if it is not null
            if (PropertyChanged != null)
            {
                // The event is NonSerialized, so a deserialized instance has no subscribers and
                // skips this call until handlers are attached again.
                PropertyChanged(this, new PropertyChangedEventArgs(eventInformation));
            }
        }
        #endregion
        #endregion
       
        // *******************************************************
        // Private Methods
        // *******************************************************
       
    }
    #endregion

}
