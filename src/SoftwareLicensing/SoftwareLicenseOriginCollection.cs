/*
 * Provides a bindable typed collection of SoftwareLicenseOrigin items as a public
 * BindingCollection wrapper over an internal BOMCollection subclass, which the wrapper
 * constructors build from their arguments. It adds a lookup that maps a SoftwareLicenseOriginEnum
 * value to the item whose Id matches it.
 */
#region Using Directives

using System;
using System.Collections;

#endregion Using Directives

namespace BrariVan.Core.BOM.SoftwareLicensing
{
    /// <summary>
    /// Specialized collection class to hold a collection of SoftwareLicenseOrigin objects.  Implements the
    /// BindingCollection class.
    /// </summary>
    [Serializable]
    public class SoftwareLicenseOriginCollection : BindingCollection<SoftwareLicenseOrigin>
    {
        /// <summary>
        /// Calls the parameterless BindingCollection constructor and creates no internal collection
        /// here.
        /// </summary>
        public SoftwareLicenseOriginCollection()
        {
        }

        public SoftwareLicenseOriginCollection(IList l)
            : base(new BaseSoftwareLicenseOriginCollection(l))
        {
        }

        public SoftwareLicenseOriginCollection(IList l, int maxCapacity)
            : base(new BaseSoftwareLicenseOriginCollection(l, maxCapacity))
        {
        }

        public SoftwareLicenseOriginCollection(IList l, object source, string targetFieldName)
            : base(new BaseSoftwareLicenseOriginCollection(l, source, targetFieldName))
        {
        }

        /// <summary>
        /// Scans the items in order and returns the first one whose Id equals the enum value's
        /// integer. It returns null when nothing matches or the collection is empty. For example,
        /// an enum member with underlying value 3 matches an item with Id 3.
        /// </summary>
        public SoftwareLicenseOrigin FindSoftwareLicenseOriginFromEnum(SoftwareLicenseOriginEnum softwareLicenseEnum)
        {
            foreach (SoftwareLicenseOrigin softwareLicenseOrigin in this)
                if (softwareLicenseOrigin.Id == (int)softwareLicenseEnum)
                    return softwareLicenseOrigin;
            return null;
        }

    }

    /// <summary>
    /// Constructors only forward their arguments to the matching BOMCollection constructors.
    /// </summary>
    [Serializable]
    internal class BaseSoftwareLicenseOriginCollection : BOMCollection<SoftwareLicenseOrigin>
    {
        internal BaseSoftwareLicenseOriginCollection()
        {
        }
        internal BaseSoftwareLicenseOriginCollection(IList l)
            : base(l)
        {
        }
        internal BaseSoftwareLicenseOriginCollection(IList l, int maxCapacity)
            : base(l, maxCapacity)
        {
        }
        internal BaseSoftwareLicenseOriginCollection(IList l, object source, string targetFieldName)
            : base(l, source, targetFieldName)
        {
        }
    }
}
