/*
 * Provides a typed binding collection of AuditedFileInfo items and the internal BOMCollection
 * subclass that stores them. Each public constructor that takes a list wraps it in a new
 * BaseAuditedFileInfoCollection, passing on a capacity or a source object and target field name
 * when given; the parameterless one uses the BindingCollection default. Clone builds an empty
 * collection, copies the inner collection's settings onto it and then adds a clone of every
 * element.
 */
using System;
using System.Collections.Generic;
using BrariVan.Core.BOM.Security;
using System.Collections;

namespace BrariVan.Core.BOM.Inventory
{
    [Serializable]
    public class AuditedFileInfoCollection : BindingCollection<AuditedFileInfo>
    {
        public AuditedFileInfoCollection()
            : base()
        {
        }

        public AuditedFileInfoCollection(IList l)
            : base(new BaseAuditedFileInfoCollection(l))
        {
        }

        public AuditedFileInfoCollection(IList l, Int32 maxCapacity)
            : base(new BaseAuditedFileInfoCollection(l, maxCapacity))
        {
        }

        public AuditedFileInfoCollection(IList l, Object source, String targetFieldName)
            : base(new BaseAuditedFileInfoCollection(l, source, targetFieldName))
        {
        }

        #region Clone methods

        /// <summary>
        /// Create a deep clone of the passed collection.
        /// </summary>
        public new Object Clone()
        {
            // Defaults to a deep clone. Because Clone is declared with new, a call made through a
            // BindingCollection reference reaches the base Clone instead of this one.
            return Clone(true);
        }

        /// <summary>
        /// Create a clone of the passed collection.
        /// </summary>
        public new Object Clone(Boolean deepClone)
        {
            //create a new collection and set it's poperties
            AuditedFileInfoCollection _AuditedFileInfoCollection = new AuditedFileInfoCollection();
            // Settings are copied before any item is added; source is an object reference, so the
            // copy points at the same source object as the original.
            _AuditedFileInfoCollection._bomCollection._maxCapacity = _bomCollection._maxCapacity;
            _AuditedFileInfoCollection._bomCollection._source = _bomCollection._source;
            _AuditedFileInfoCollection._bomCollection._targetFieldName = _bomCollection._targetFieldName;

            //clone each of the objects contained in the collection
            foreach (AuditedFileInfo _AuditedFileInfo in this)
                _AuditedFileInfoCollection.Add((AuditedFileInfo)_AuditedFileInfo.Clone(deepClone));

            return _AuditedFileInfoCollection;
        }
        #endregion

        public override object GetNullRepresentation(string keyString)
        {
            // Builds a new item from keyString and returns it without adding it to the collection.
            AuditedFileInfo _AuditedFileInfo = new AuditedFileInfo(keyString);
            return _AuditedFileInfo;
        }
    }

    [Serializable]
    internal class BaseAuditedFileInfoCollection : BOMCollection<AuditedFileInfo>
    {
        internal BaseAuditedFileInfoCollection()
            : base()
        {
        }

        internal BaseAuditedFileInfoCollection(IList l)
            : base(l)
        {
        }

        internal BaseAuditedFileInfoCollection(IList l, Int32 maxCapacity)
            : base(l, maxCapacity)
        {
        }

        internal BaseAuditedFileInfoCollection(IList l, Object source, String targetFieldName)
            : base(l, source, targetFieldName)
        {
        }
    }
}
