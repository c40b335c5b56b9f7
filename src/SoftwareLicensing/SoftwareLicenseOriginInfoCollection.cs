/*
 * Provides a bindable typed collection of SoftwareLicenseOriginInfo items, with a public
 * BindingCollection wrapper over an internal BOMCollection subclass that the wrapper constructors
 * create from their arguments. A lookup finds the item whose Id equals a SoftwareLicenseOriginEnum
 * value.
 */
#region Using Directives

using System;
using System.Collections;

#endregion Using Directives

namespace BrariVan.Core.BOM.SoftwareLicensing
{
    /// <summary>
    /// Specialized collection class to hold a collection of SoftwareLicenseOriginInfo objects.  Implements the
    /// BindingCollection class.
    /// </summary>
    [Serializable]
    public class SoftwareLicenseOriginInfoCollection : BindingCollection<SoftwareLicenseOriginInfo>
    {
        /// <summary>
        /// Calls the parameterless BindingCollection constructor and creates no internal collection
        /// here.
        /// </summary>
        public SoftwareLicenseOriginInfoCollection()
        {
        }

        public SoftwareLicenseOriginInfoCollection(IList l)
            : base(new BaseSoftwareLicenseOriginInfoCollection(l))
        {
        }

        public SoftwareLicenseOriginInfoCollection(IList l, int maxCapacity)
            : base(new BaseSoftwareLicenseOriginInfoCollection(l, maxCapacity))
        {
        }

        public SoftwareLicenseOriginInfoCollection(IList l, object source, string targetFieldName)
            : base(new BaseSoftwareLicenseOriginInfoCollection(l, source, targetFieldName))
        {
        }

        /// <summary>
        /// Performs a linear scan for the first item whose Id equals the enum's integer value. If
        /// nothing matches or the collection is empty, the result is null. For example, an enum
        /// member with underlying value 5 finds an item with Id 5.
        /// </summary>
        public SoftwareLicenseOriginInfo FindSoftwareLicenseOriginFromEnum(SoftwareLicenseOriginEnum softwareLicenseEnum)
        {
            foreach (SoftwareLicenseOriginInfo softwareLicenseOrigin in this)
                if (softwareLicenseOrigin.Id == (int)softwareLicenseEnum)
                    return softwareLicenseOrigin;
            return null;
        }
    }

    /// <summary>
    /// Each constructor forwards its arguments unchanged to the matching BOMCollection constructor.
    /// </summary>
    [Serializable]
    internal class BaseSoftwareLicenseOriginInfoCollection : BOMCollection<SoftwareLicenseOriginInfo>
    {
        internal BaseSoftwareLicenseOriginInfoCollection()
        {
        }
        internal BaseSoftwareLicenseOriginInfoCollection(IList l)
            : base(l)
        {
        }
        internal BaseSoftwareLicenseOriginInfoCollection(IList l, int maxCapacity)
            : base(l, maxCapacity)
        {
        }
        internal BaseSoftwareLicenseOriginInfoCollection(IList l, object source, string targetFieldName)
            : base(l, source, targetFieldName)
        {
        }
    }
}
