/*
 * Provides a bindable typed collection of SoftwareLicenseStatus items in two layers, a public
 * BindingCollection wrapper and an internal BOMCollection subclass built from the wrapper
 * constructors' arguments. It adds a lookup from a SoftwareLicenseStatusEnum value to the item
 * with the matching Id.
 */
#region Using Directives

using System;
using System.Collections;

#endregion Using Directives

namespace BrariVan.Core.BOM.SoftwareLicensing
{
    /// <summary>
    /// Specialized collection class to hold a collection of SoftwareLicenseStatus objects.  Implements the
    /// BindingCollection class.
    /// </summary>
    [Serializable]
    public class SoftwareLicenseStatusCollection : BindingCollection<SoftwareLicenseStatus>
    {
        /// <summary>
        /// Calls the parameterless BindingCollection constructor and creates no internal collection
        /// here.
        /// </summary>
        public SoftwareLicenseStatusCollection()
        {
        }

        public SoftwareLicenseStatusCollection(IList l)
            : base(new BaseSoftwareLicenseStatusCollection(l))
        {
        }

        public SoftwareLicenseStatusCollection(IList l, int maxCapacity)
            : base(new BaseSoftwareLicenseStatusCollection(l, maxCapacity))
        {
        }

        public SoftwareLicenseStatusCollection(IList l, object source, string targetFieldName)
            : base(new BaseSoftwareLicenseStatusCollection(l, source, targetFieldName))
        {
        }

        /// <summary>
        /// Walks the items in order and returns the first one whose Id equals the enum value cast
        /// to int. It returns null when none matches or the collection is empty. For example, an
        /// enum member with underlying value 2 returns the first item with Id 2.
        /// </summary>
        public SoftwareLicenseStatus FindSoftwareLicenseStatusFromEnum(SoftwareLicenseStatusEnum softwareLicenseEnum)
        {
            foreach (SoftwareLicenseStatus softwareLicense in this)
                if (softwareLicense.Id == (int)softwareLicenseEnum) 
                        return softwareLicense;
            return null;
        }
    }

    /// <summary>
    /// Constructors only forward their arguments to the matching BOMCollection constructors.
    /// </summary>
    [Serializable]
    internal class BaseSoftwareLicenseStatusCollection : BOMCollection<SoftwareLicenseStatus>
    {
        internal BaseSoftwareLicenseStatusCollection()
        {
        }
        internal BaseSoftwareLicenseStatusCollection(IList l)
            : base(l)
        {
        }
        internal BaseSoftwareLicenseStatusCollection(IList l, int maxCapacity)
            : base(l, maxCapacity)
        {
        }
        internal BaseSoftwareLicenseStatusCollection(IList l, object source, string targetFieldName)
            : base(l, source, targetFieldName)
        {
        }
    }
}
