/*
 * Models an audited software record matched by an integer Id or, failing that, by serial number,
 * together with a binding collection of such records and its internal storage type. Id has only a
 * getter here, so objects made by these constructors start with Id 0 and only Clone carries a
 * nonzero Id across. Equals compares Ids only when both are nonzero and compares serial numbers
 * otherwise, which is why GetHashCode returns a constant. The collection's Clone copies its inner
 * settings and clones each element with its Id kept.
 */
using System;
using System.Collections;

namespace BrariVan.Core.BOM.Inventory
{
    [Serializable]
    public class AuditedSoftwareInfo : IClonableBOMObject,
        IBOMObjectWithId,
        IComboBoxObject
    {
        private Int32 _id;
        private String _serialNum;

        public AuditedSoftwareInfo()
        {
        }

        /// <summary>
        /// Only the serial number is set; with Id 0 this object equals any record that has the same
        /// serial number.
        /// </summary>
        public AuditedSoftwareInfo(String serialNum)
        {
            _serialNum = serialNum;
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

        public virtual String SerialNum
        {
            get
            {
                return _serialNum;
            }
            set
            {
                _serialNum = value;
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
        /// With clearId false the copy keeps _id and still matches the original by Id; with clearId
        /// true _id stays 0 and matching falls back to the serial number.
        /// </summary>
        public object Clone(bool deepClone, bool clearId)
        {
            AuditedSoftwareInfo _AuditedSoftwareInfo = new AuditedSoftwareInfo();
            if (!clearId)
                _AuditedSoftwareInfo._id = _id;
            _AuditedSoftwareInfo._serialNum = _serialNum;
            return _AuditedSoftwareInfo;
        }
        #endregion  
      
        #region Overriden methods
        public override bool Equals(object obj)
        {
            // The is check also accepts subclasses. Examples: Ids 5 and 5 with different serials
            // are equal; Ids 0 and 7 with the same serial are equal; Ids 5 and 7 with the same
            // serial are not; two records with Id 0 and null serials are equal.
            if ((obj != null) && (obj is AuditedSoftwareInfo))
            {
                if ((Id == 0) || (((AuditedSoftwareInfo)obj).Id == 0))
                    return (SerialNum == ((AuditedSoftwareInfo)obj).SerialNum);
                else
                    return (Id == ((AuditedSoftwareInfo)obj).Id);
            }
            else
                return false;
        }

        /// <summary>
        /// Returns the same value for every instance, since Equals may match by Id or by SerialNum.
        /// </summary>
        public override int GetHashCode()
        {
            return 0;
        }

        public override String ToString()
        {
            // Shows only Id, so every record with Id 0 prints the same text.
            return "AuditedSoftwareInfo:" + Id;
        }
        #endregion
    }

    [Serializable]
    public class AuditedSoftwareInfoCollection : BindingCollection<AuditedSoftwareInfo>
    {
        public AuditedSoftwareInfoCollection()
            : base()
        {
        }

        public AuditedSoftwareInfoCollection(IList l)
            : base(new BaseAuditedSoftwareInfoCollection(l))
        {
        }

        public AuditedSoftwareInfoCollection(IList l, Int32 maxCapacity)
            : base(new BaseAuditedSoftwareInfoCollection(l, maxCapacity))
        {
        }

        public AuditedSoftwareInfoCollection(IList l, Object source, String targetFieldName)
            : base(new BaseAuditedSoftwareInfoCollection(l, source, targetFieldName))
        {
        }

        #region Clone methods
        /// <summary>
        /// Create a deep clone of the passed collection.
        /// </summary>
        public new Object Clone()
        {
            // Defaults to a deep clone; hidden with new, so calls through a base-type reference
            // skip it.
            return Clone(true);
        }

        /// <summary>
        /// Create a clone of the passed collection.
        /// </summary>
        public new Object Clone(Boolean deepClone)
        {     
            //create a new collection and set it's poperties
            AuditedSoftwareInfoCollection _AuditedSoftwareInfoCollection = new AuditedSoftwareInfoCollection();
            // Capacity, source and target field name come from the inner collection; the source
            // reference is shared, not copied.
            _AuditedSoftwareInfoCollection._bomCollection._maxCapacity = _bomCollection._maxCapacity;
            _AuditedSoftwareInfoCollection._bomCollection._source = _bomCollection._source;
            _AuditedSoftwareInfoCollection._bomCollection._targetFieldName = _bomCollection._targetFieldName;

            //clone each of the objects contained in the collection
            foreach (AuditedSoftwareInfo _AuditedSoftwareInfo in this)
                _AuditedSoftwareInfoCollection.Add((AuditedSoftwareInfo)_AuditedSoftwareInfo.Clone(deepClone));

            return _AuditedSoftwareInfoCollection;
        }
        #endregion

        public override object GetNullRepresentation(string keyString)
        {
            // Returns a new record with keyString as its serial number and Id 0; the collection is
            // not changed.
            AuditedSoftwareInfo _AuditedSoftwareInfo = new AuditedSoftwareInfo(keyString);
            return _AuditedSoftwareInfo;
        }
    }

    /// <summary>
    /// Internal storage type; its constructors only forward their arguments to BOMCollection.
    /// </summary>
    [Serializable]
    internal class BaseAuditedSoftwareInfoCollection : BOMCollection<AuditedSoftwareInfo>
    {
        internal BaseAuditedSoftwareInfoCollection()
            : base()
        {
        }

        internal BaseAuditedSoftwareInfoCollection(IList l)
            : base(l)
        {
        }

        internal BaseAuditedSoftwareInfoCollection(IList l, Int32 maxCapacity)
            : base(l, maxCapacity)
        {
        }

        internal BaseAuditedSoftwareInfoCollection(IList l, Object source, String targetFieldName)
            : base(l, source, targetFieldName)
        {
        }
    }
}
