/*
 * Represents one past audit time of an asset. The time is stored in the form returned by the data
 * access layer and read back as local time. The AuditDate setter opens a DataAccess instance on
 * every assignment to convert the value, while the constructor, Clone and the getter work on the
 * stored field directly. Objects with Id 0 on either side are compared by AuditDate, all others by
 * Id. AuditInfoCollection adds cloning that copies the collection settings and clones each item.
 */
using System;
using System.Collections.Generic;

using BrariVan.Core.DataAccess;
using BrariVan.Utility.Common;
using BrariVan.Core.BOM.Common;

namespace BrariVan.Core.BOM.Inventory
{
    /// <summary>
    /// Represents an asset's previous audit timestamp.
    /// </summary>
    [Serializable]
    public class AuditInfo : IClonableBOMObject, IBOMInfoObjectWithId, IBOMInfoObject
    {
        private int _id;
        private DateTime _auditDate;

        public AuditInfo()
        {
        }

        /// <summary>
        /// Stores the value as given, without the ToStoredDateTime conversion that the AuditDate
        /// setter applies.
        /// </summary>
        public AuditInfo(DateTime auditDate)
        {
            _auditDate = auditDate;
        }

        public virtual int Id
        {
            get
            {
                return _id;
            }
        }

        /// <summary>
        /// ToLocalTime converts a value whose Kind is Utc or Unspecified as if it were UTC, and
        /// returns a Local value unchanged.
        /// </summary>
        public virtual DateTime AuditDate
        {
            get
            {
                //  We are assuming the database stores time as UTC but reports it in local time.
                return this._auditDate.ToLocalTime();
            }
            set
            {
                // The DataAccess instance comes from the factory and is disposed by the using
                // block right after the conversion, once for every assignment.
                using (BrariVan.Core.DataAccess.DataAccess dao = DataAccessFactory.GetInstance())
                {
                    //  We are assuming the database stores time as UTC but reports it in local time.
                    _auditDate = dao.ToStoredDateTime(value);
                }
            }
        }

        #region IClonableBOMObject Members

        public object Clone()
        {
            return Clone(true);
        }

        public object Clone(bool deepClone)
        {
            return Clone(deepClone, false);
        }

        public object Clone(bool deepClone, bool clearId)
        {
            AuditInfo r = new AuditInfo();

            if (!clearId)
            {
                r._id = this._id;
            }

            // Copies the stored field directly, so the clone skips the setter and needs no
            // DataAccess.
            r._auditDate = this._auditDate;

            return r;
        }

        #endregion

        #region IComboBoxObject Members

        public override bool Equals(object obj)
        {
            if ((obj != null) && (obj is AuditInfo))
            {
                // For New Objects
                if (this.Id == 0 || ((AuditInfo)obj).Id == 0)
                {
                    // Compares the local-time values returned by the getter, so two stored values
                    // that convert to the same local time match.
                    return this.AuditDate == ((AuditInfo)obj).AuditDate;
                }

                return (this.Id == ((AuditInfo)obj).Id);
            }

            return false;
        }

        /// <summary>
        /// Returns the same value for every instance, since Equals may match by Id or by AuditDate.
        /// </summary>
        public override int GetHashCode()
        {
            return 0;
        }

        public override string ToString()
        {
            return "AuditInfo:" + this.Id;
        }

        #endregion
    }
	
    [Serializable]
    public class AuditInfoCollection : BindingCollection<AuditInfo>, IClonableCollection
    {
        public AuditInfoCollection()
        {
        }

        public AuditInfoCollection(System.Collections.IList l)
            : base(new BaseAuditInfoCollection(l))
        {
        }

        public AuditInfoCollection(System.Collections.IList l, int maxCapacity)
            : base(new BaseAuditInfoCollection(l, maxCapacity))
        {
        }

        public AuditInfoCollection(System.Collections.IList l, object source, string targetFieldName)
            : base(new BaseAuditInfoCollection(l, source, targetFieldName))
        {
        }

        #region IClonableCollection Members

        public object Clone()
        {
            return this.Clone(true);
        }

        /// <summary>
        /// Copies the maximum capacity, source and target field name from the inner collection,
        /// then adds a clone of each item made with the same deepClone flag and with its Id kept.
        /// </summary>
        public object Clone(bool deepClone)
        {
            AuditInfoCollection l = new AuditInfoCollection();
            l._bomCollection._maxCapacity = this._bomCollection._maxCapacity;
            l._bomCollection._source = this._bomCollection._source;
            l._bomCollection._targetFieldName = this._bomCollection._targetFieldName;

            foreach (AuditInfo t in this)
            {
                l.Add((AuditInfo)t.Clone(deepClone));
            }

            return l;
        }

        /// <summary>
        /// keyString is not used; the result is a new AuditInfo with Id 0 and a default date, so it
        /// compares to others by AuditDate.
        /// </summary>
        public override Object GetNullRepresentation(string keyString)
        {
            AuditInfo t = new AuditInfo();

            return t;
        }

        #endregion
    }
	
    [Serializable]
    internal class BaseAuditInfoCollection : BOMCollection<AuditInfo>
    {
        internal BaseAuditInfoCollection() { }

        internal BaseAuditInfoCollection(System.Collections.IList l) : base(l) {}

        internal BaseAuditInfoCollection(System.Collections.IList l, int maxCapacity) : base(l, maxCapacity) {}

        internal BaseAuditInfoCollection(System.Collections.IList l, object source, string targetFieldName)
            : base(l, source, targetFieldName) {}
    }
	
}
