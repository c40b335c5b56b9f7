/*
 * Provides a bindable typed collection of SoftwareLicenseSourceTypeInfo items as a public
 * BindingCollection wrapper over an internal BOMCollection subclass built from the constructors'
 * arguments. It supplies a placeholder item through GetNullRepresentation and implements
 * IClonableCollection by cloning each item into a new collection.
 */
#region Using Directives

using System;
using System.Collections;
using System.Collections.Generic;

#endregion Using Directives

namespace BrariVan.Core.BOM.SoftwareLicensing
{
    /// <summary>
    /// Specialized collection class to hold a collection of SoftwareLicenseSourceTypeInfo objects.  Implements the
    /// BindingCollection class.
    /// </summary>
    [Serializable]
    public class SoftwareLicenseSourceTypeInfoCollection : BindingCollection<SoftwareLicenseSourceTypeInfo>, IClonableCollection
    {
        /// <summary>
        /// Calls the parameterless BindingCollection constructor and creates no internal collection
        /// here.
        /// </summary>
        public SoftwareLicenseSourceTypeInfoCollection()
        {
        }

        public SoftwareLicenseSourceTypeInfoCollection(IList l)
            : base(new BaseSoftwareLicenseSourceTypeInfoCollection(l))
        {
        }

        public SoftwareLicenseSourceTypeInfoCollection(IList l, int maxCapacity)
            : base(new BaseSoftwareLicenseSourceTypeInfoCollection(l, maxCapacity))
        {
        }

        public SoftwareLicenseSourceTypeInfoCollection(IList l, object source, string targetFieldName)
            : base(new BaseSoftwareLicenseSourceTypeInfoCollection(l, source, targetFieldName))
        {
        }

        /// <summary>
        /// Ignores keyString and returns a new default-constructed SoftwareLicenseSourceTypeInfo,
        /// so every key yields an equivalent fresh placeholder.
        /// </summary>
        public override object GetNullRepresentation(string keyString)
        {
            SoftwareLicenseSourceTypeInfo svti = new SoftwareLicenseSourceTypeInfo();
            return svti;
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
        /// Creates an empty collection with the parameterless constructor and adds each item's
        /// Clone(deepClone) result in enumeration order. None of the original list, capacity or
        /// source arguments are given to the copy. A Clone result of another type makes the cast
        /// throw InvalidCastException.
        /// </summary>
        public object Clone(bool deepClone)
        {
            SoftwareLicenseSourceTypeInfoCollection clone = new SoftwareLicenseSourceTypeInfoCollection();

            foreach (SoftwareLicenseSourceTypeInfo svti in this)
            {
                clone.Add((SoftwareLicenseSourceTypeInfo)svti.Clone(deepClone));
            }

            return clone;
        }

        #endregion IClonableCollection
    }

    /// <summary>
    /// Each constructor forwards its arguments to the matching BOMCollection constructor.
    /// </summary>
    [Serializable]
    internal class BaseSoftwareLicenseSourceTypeInfoCollection : BOMCollection<SoftwareLicenseSourceTypeInfo>
    {
        internal BaseSoftwareLicenseSourceTypeInfoCollection()
        {
        }
        internal BaseSoftwareLicenseSourceTypeInfoCollection(IList l)
            : base(l)
        {
        }
        internal BaseSoftwareLicenseSourceTypeInfoCollection(IList l, int maxCapacity)
            : base(l, maxCapacity)
        {
        }
        internal BaseSoftwareLicenseSourceTypeInfoCollection(IList l, object source, string targetFieldName)
            : base(l, source, targetFieldName)
        {
        }
    }
}
