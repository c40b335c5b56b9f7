/*
 * Provides a bindable typed collection of SoftwareLicenseTypeInfo items as a public
 * BindingCollection wrapper over an internal BOMCollection subclass built from the constructors'
 * arguments. GetNullRepresentation supplies a placeholder item, and the IClonableCollection
 * members copy the collection by cloning each item into a new one.
 */
#region Using Directives

using System;
using System.Collections;
using System.Collections.Generic;

#endregion Using Directives

namespace BrariVan.Core.BOM.SoftwareLicensing
{
    /// <summary>
    /// Specialized collection class to hold a collection of SoftwareLicenseTypeInfo objects.  Implements the
    /// BindingCollection class.
    /// </summary>
    [Serializable]
    public class SoftwareLicenseTypeInfoCollection : BindingCollection<SoftwareLicenseTypeInfo>, IClonableCollection
    {
        /// <summary>
        /// Calls the parameterless BindingCollection constructor and creates no internal collection
        /// here.
        /// </summary>
        public SoftwareLicenseTypeInfoCollection()
        {
        }

        public SoftwareLicenseTypeInfoCollection(IList l)
            : base(new BaseSoftwareLicenseTypeInfoCollection(l))
        {
        }

        public SoftwareLicenseTypeInfoCollection(IList l, int maxCapacity)
            : base(new BaseSoftwareLicenseTypeInfoCollection(l, maxCapacity))
        {
        }

        public SoftwareLicenseTypeInfoCollection(IList l, object source, string targetFieldName)
            : base(new BaseSoftwareLicenseTypeInfoCollection(l, source, targetFieldName))
        {
        }

        /// <summary>
        /// Ignores keyString and returns a new default-constructed SoftwareLicenseTypeInfo, so the
        /// same kind of placeholder comes back for every key.
        /// </summary>
        public override object GetNullRepresentation(string keyString)
        {
            SoftwareLicenseTypeInfo slti = new SoftwareLicenseTypeInfo();
            return slti;
        }

        #region IClonableCollection

        /// <summary>
        /// The parameterless overload makes a deep copy by passing true.
        /// </summary>
        public object Clone()
        {
            return Clone(true);
        }

        /// <summary>
        /// Starts from an empty collection made by the parameterless constructor and adds each
        /// item's Clone(deepClone) result in enumeration order. The copy gets none of the original
        /// list, capacity or source arguments. A Clone result of another type makes the cast throw
        /// InvalidCastException.
        /// </summary>
        public object Clone(bool deepClone)
        {
            SoftwareLicenseTypeInfoCollection clone = new SoftwareLicenseTypeInfoCollection();

            foreach (SoftwareLicenseTypeInfo slti in this)
            {
                clone.Add((SoftwareLicenseTypeInfo)slti.Clone(deepClone));
            }

            return clone;
        }

        #endregion IClonableCollection
    }

    /// <summary>
    /// Each constructor forwards its arguments to the matching BOMCollection constructor.
    /// </summary>
    [Serializable]
    internal class BaseSoftwareLicenseTypeInfoCollection : BOMCollection<SoftwareLicenseTypeInfo>
    {
        internal BaseSoftwareLicenseTypeInfoCollection()
        {
        }
        internal BaseSoftwareLicenseTypeInfoCollection(IList l)
            : base(l)
        {
        }
        internal BaseSoftwareLicenseTypeInfoCollection(IList l, int maxCapacity)
            : base(l, maxCapacity)
        {
        }
        internal BaseSoftwareLicenseTypeInfoCollection(IList l, object source, string targetFieldName)
            : base(l, source, targetFieldName)
        {
        }
    }
}
