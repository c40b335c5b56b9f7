/*
 * Provides a bindable typed collection of SoftwareLicenseType items. The public BindingCollection
 * wrapper's constructors, apart from the parameterless one, build an internal BOMCollection
 * subclass from their arguments and pass it to the wrapper's base.
 */
#region Using Directives

using System;
using System.Collections;

#endregion Using Directives

namespace BrariVan.Core.BOM.SoftwareLicensing
{
    /// <summary>
    /// Specialized collection class to hold a collection of SoftwareLicenseType objects.  Implements the
    /// BindingCollection class.
    /// </summary>
    [Serializable]
    public class SoftwareLicenseTypeCollection : BindingCollection<SoftwareLicenseType>
    {
        /// <summary>
        /// Calls the parameterless BindingCollection constructor and creates no internal collection
        /// here.
        /// </summary>
        public SoftwareLicenseTypeCollection()
        {
        }

        public SoftwareLicenseTypeCollection(IList l)
            : base(new BaseSoftwareLicenseTypeCollection(l))
        {
        }

        public SoftwareLicenseTypeCollection(IList l, int maxCapacity)
            : base(new BaseSoftwareLicenseTypeCollection(l, maxCapacity))
        {
        }

        /// <summary>
        /// The list, source and target field name reach the internal collection unchanged.
        /// </summary>
        public SoftwareLicenseTypeCollection(IList l, object source, string targetFieldName)
            : base(new BaseSoftwareLicenseTypeCollection(l, source, targetFieldName))
        {
        }
    }

    /// <summary>
    /// Constructors forward their arguments to the matching BOMCollection constructors and add
    /// nothing.
    /// </summary>
    [Serializable]
    internal class BaseSoftwareLicenseTypeCollection : BOMCollection<SoftwareLicenseType>
    {
        internal BaseSoftwareLicenseTypeCollection()
        {
        }
        internal BaseSoftwareLicenseTypeCollection(IList l)
            : base(l)
        {
        }
        internal BaseSoftwareLicenseTypeCollection(IList l, int maxCapacity)
            : base(l, maxCapacity)
        {
        }
        internal BaseSoftwareLicenseTypeCollection(IList l, object source, string targetFieldName)
            : base(l, source, targetFieldName)
        {
        }
    }
}
