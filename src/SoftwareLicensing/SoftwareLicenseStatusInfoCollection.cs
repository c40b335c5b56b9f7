/*
 * Provides a bindable typed collection of SoftwareLicenseStatusInfo items, with a public
 * BindingCollection wrapper over an internal BOMCollection subclass that the wrapper constructors
 * create from their arguments. A lookup returns the item whose Id matches a
 * SoftwareLicenseStatusEnum value.
 */
#region Using Directives

using System;
using System.Collections;

#endregion Using Directives

namespace BrariVan.Core.BOM.SoftwareLicensing
{
    /// <summary>
    /// Specialized collection class to hold a collection of SoftwareLicenseStatusInfo objects.  Implements the
    /// BindingCollection class.
    /// </summary>
    [Serializable]
    public class SoftwareLicenseStatusInfoCollection : BindingCollection<SoftwareLicenseStatusInfo>
    {
        /// <summary>
        /// Calls the parameterless BindingCollection constructor and creates no internal
        /// BaseSoftwareLicenseStatusInfoCollection.
        /// </summary>
        public SoftwareLicenseStatusInfoCollection()
        {
        }

        public SoftwareLicenseStatusInfoCollection(IList l)
            : base(new BaseSoftwareLicenseStatusInfoCollection(l))
        {
        }

        public SoftwareLicenseStatusInfoCollection(IList l, int maxCapacity)
            : base(new BaseSoftwareLicenseStatusInfoCollection(l, maxCapacity))
        {
        }

        public SoftwareLicenseStatusInfoCollection(IList l, object source, string targetFieldName)
            : base(new BaseSoftwareLicenseStatusInfoCollection(l, source, targetFieldName))
        {
        }

        /// <summary>
        /// Performs a linear scan that returns the first item whose Id equals the enum's integer
        /// value, or null if there is no match or no items. For example, an enum member with
        /// underlying value 4 finds the first item with Id 4, and any later duplicates are never
        /// reached.
        /// </summary>
        public SoftwareLicenseStatusInfo FindSoftwareLicenseStatusFromEnum(SoftwareLicenseStatusEnum softwareLicenseEnum)
        {
            foreach (SoftwareLicenseStatusInfo softwareLicense in this)
                if (softwareLicense.Id == (int)softwareLicenseEnum) 
                        return softwareLicense;
            return null;
        }
    }

    /// <summary>
    /// Each constructor forwards its arguments unchanged to the matching BOMCollection constructor.
    /// </summary>
    [Serializable]
    internal class BaseSoftwareLicenseStatusInfoCollection : BOMCollection<SoftwareLicenseStatusInfo>
    {
        internal BaseSoftwareLicenseStatusInfoCollection()
        {
        }
        internal BaseSoftwareLicenseStatusInfoCollection(IList l)
            : base(l)
        {
        }
        internal BaseSoftwareLicenseStatusInfoCollection(IList l, int maxCapacity)
            : base(l, maxCapacity)
        {
        }
        internal BaseSoftwareLicenseStatusInfoCollection(IList l, object source, string targetFieldName)
            : base(l, source, targetFieldName)
        {
        }
    }
}
