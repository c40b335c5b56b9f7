/*
 * Models an item record matched by integer Id or, when either Id is 0, by serial number, together
 * with a binding collection that also declares IClonableCollection and an internal storage type.
 * The collection clones by copying its inner capacity, source and target field name into a new
 * collection and adding a clone of each item, keeping Ids. GetNullRepresentation creates a new
 * item from a key string taken as its serial number.
 */
using System;
using System.Collections;

namespace BrariVan.Core.BOM.Inventory
{
    [Serializable]
    public class ItemInfoCollection : BindingCollection<ItemInfo>, IClonableCollection
    {
        public ItemInfoCollection()
            : base()
        {
        }

        public ItemInfoCollection(IList l)
            : base(new BaseItemInfoCollection(l))
        {
        }

        public ItemInfoCollection(IList l, Int32 maxCapacity)
            : base(new BaseItemInfoCollection(l, maxCapacity))
        {
        }

        public ItemInfoCollection(IList l, Object source, String targetFieldName)
            : base(new BaseItemInfoCollection(l, source, targetFieldName))
        {
        }

        #region Clone methods
        /// <summary>
        /// Create a deep clone of the passed collection.
        /// </summary>
        public new Object Clone()
        {
            // Defaults to a deep clone; a call through a BindingCollection reference reaches the
            // base Clone, since this one is declared with new.
            return Clone(true);
        }

        /// <summary>
        /// Create a clone of the passed collection.
        /// </summary>
        public new Object Clone(Boolean deepClone)
        {
            //create a new collection and set it's poperties
            ItemInfoCollection _ItemInfoCollection = new ItemInfoCollection();
            // These settings are copied before the items, and the source reference is shared
            // rather than cloned.
            _ItemInfoCollection._bomCollection._maxCapacity = _bomCollection._maxCapacity;
            _ItemInfoCollection._bomCollection._source = _bomCollection._source;
            _ItemInfoCollection._bomCollection._targetFieldName = _bomCollection._targetFieldName;

            //clone each of the objects contained in the collection
            foreach (ItemInfo _ItemInfo in this)
                _ItemInfoCollection.Add((ItemInfo)_ItemInfo.Clone(deepClone));

            return _ItemInfoCollection;
        }
        #endregion

        public override object GetNullRepresentation(string keyString)
        {
            // The new item carries keyString as its serial number and Id 0; it is returned, not
            // added.
            ItemInfo _ItemInfo = new ItemInfo(keyString);
            return _ItemInfo;
        }
    }

    /// <summary>
    /// Internal storage type; its constructors only forward to BOMCollection.
    /// </summary>
    [Serializable]
    internal class BaseItemInfoCollection : BOMCollection<ItemInfo>
    {
        internal BaseItemInfoCollection()
            : base()
        {
        }

        internal BaseItemInfoCollection(IList l)
            : base(l)
        {
        }

        internal BaseItemInfoCollection(IList l, Int32 maxCapacity)
            : base(l, maxCapacity)
        {
        }

        internal BaseItemInfoCollection(IList l, Object source, String targetFieldName)
            : base(l, source, targetFieldName)
        {
        }
    }

    [Serializable]
    public class ItemInfo : IClonableBOMObject,
        IBOMInfoObjectWithId,
        IComboBoxObject
    {
        /// <summary>
        /// Read-only in this class; 0 makes Equals fall back to the serial number.
        /// </summary>
        private Int32 _id;
        private String _serialNumber;

        public ItemInfo()
        {
        }

        /// <summary>
        /// Only the serial number is set, so this item equals every item sharing that serial
        /// number.
        /// </summary>
        public ItemInfo(String serialNumber)
        {
            _serialNumber = serialNumber;
        }
        #region IBOMObject members
        public virtual Int32 Id
        {
            get
            {
                return _id;
            }
        }
        #endregion

        #region Properties

        public virtual String SerialNumber
        {
            get
            {
                return _serialNumber;
            }
            set
            {
                _serialNumber = value;
            }
        }
        #endregion

        #region Clone methods
        public object Clone()
        {
            return Clone(true);
        }

        public object Clone(bool deepClone)
        {
            return Clone(deepClone, false);
        }

        /// <summary>
        /// The copy shares the serial number string; with clearId true its Id stays 0 and it is
        /// then matched only by serial number.
        /// </summary>
        public object Clone(bool deepClone, bool clearId)
        {
            ItemInfo _ItemInfo = new ItemInfo();
            if (!clearId)
                _ItemInfo._id = _id;
            _ItemInfo._serialNumber = _serialNumber;
            return _ItemInfo;
        }
        #endregion

        #region Overriden methods
        public override bool Equals(object obj)
        {
            if ((obj != null) && (obj is ItemInfo))
            {
                // Example: Id 4 with serial X1 equals Id 0 with serial X1; Id 4 and Id 6 with
                // serial X1 differ; two items with Id 0 and null serials are equal. Serials
                // compare ordinally.
                if ((Id == 0) || (((ItemInfo)obj).Id == 0))
                    return (SerialNumber == ((ItemInfo)obj).SerialNumber);
                else
                    return (Id == ((ItemInfo)obj).Id);
            }
            else
                return false;
        }

        /// <summary>
        /// Returns the same value for every instance, since Equals may match by Id or by SerialNumber.
        /// </summary>
        public override int GetHashCode()
        {
            return 0;
        }
        #endregion   
    }
}
