/*
 * Holds WorkOrderTypeInfo records for data binding, backed by an internal
 * BaseIncidentTypeInfoCollection. It builds a placeholder record from a key string and clones the
 * collection. Cloning copies the inner collection's capacity, source and target field name, then
 * clones each item. The file also declares a matching internal collection for WorkOrderType.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace BrariVan.Core.BOM.HelpDesk
{
    [Serializable]
    public class WorkOrderTypeInfoCollection : BindingCollection<WorkOrderTypeInfo>, IClonableCollection
    {
        #region Constructors

        public WorkOrderTypeInfoCollection() { }

        public WorkOrderTypeInfoCollection(IList l) : base(new BaseIncidentTypeInfoCollection(l)) { }

        public WorkOrderTypeInfoCollection(IList l, int maxCapacity) : base(new BaseIncidentTypeInfoCollection(l, maxCapacity)) { }

        public WorkOrderTypeInfoCollection(IList l, object source, string targetFieldName) :
            base(new BaseIncidentTypeInfoCollection(l, source, targetFieldName)) { }

        #endregion

        /// <summary>
        /// Creates an otherwise empty WorkOrderTypeInfo using the constructor that takes the key
        /// string.
        /// </summary>
        public override object GetNullRepresentation(string keyString)
        {
            WorkOrderTypeInfo obj = new WorkOrderTypeInfo(keyString);
            return obj;
        }

        #region IClonableCollection Members

        /// <summary>
        /// Defaults to a deep clone by calling Clone(true).
        /// </summary>
        public object Clone()
        {
            return this.Clone(true);
        }

        /// <summary>
        /// The parameterless constructor gives an empty clone, and its inner collection's fields
        /// are then overwritten with this collection's values. The source reference is copied, not
        /// cloned, so both collections point at the same source object. Each item is cloned with
        /// the same deepClone flag and added in enumeration order.
        /// </summary>
        public object Clone(bool deepClone)
        {
            WorkOrderTypeInfoCollection clone = new WorkOrderTypeInfoCollection();
            clone._bomCollection._maxCapacity = this._bomCollection._maxCapacity;
            clone._bomCollection._source = this._bomCollection._source;
            clone._bomCollection._targetFieldName = this._bomCollection._targetFieldName;
            foreach (WorkOrderTypeInfo type in this)
            {
                clone.Add((WorkOrderTypeInfo)type.Clone(deepClone));
            }
            return clone;
        }

        #endregion
    }

    [Serializable]
    internal class BaseIncidentTypeInfoCollection : BOMCollection<WorkOrderTypeInfo>
    {
        internal BaseIncidentTypeInfoCollection() { }

        internal BaseIncidentTypeInfoCollection(IList l) : base(l) { }

        internal BaseIncidentTypeInfoCollection(IList l, int maxCapacity) : base(l, maxCapacity) { }

        internal BaseIncidentTypeInfoCollection(IList l, object source, string targetFieldName) :
            base(l, source, targetFieldName) { }
    }

    /// <summary>
    /// Same forwarding pattern as BaseIncidentTypeInfoCollection, but it holds WorkOrderType
    /// objects instead of the info records.
    /// </summary>
    [Serializable]
    internal class BaseIncidentTypeCollection : BOMCollection<WorkOrderType>
    {
        internal BaseIncidentTypeCollection() { }

        internal BaseIncidentTypeCollection(IList l) : base(l) { }

        internal BaseIncidentTypeCollection(IList l, int maxCapacity) : base(l, maxCapacity) { }

        internal BaseIncidentTypeCollection(IList l, object source, string targetFieldName) :
            base(l, source, targetFieldName) { }
    }
}
