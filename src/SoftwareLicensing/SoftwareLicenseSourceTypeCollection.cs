/*
 * Provides a bindable typed collection of SoftwareLicenseSourceType items. The public
 * BindingCollection wrapper's constructors, except the parameterless one, build an internal
 * BOMCollection subclass from their arguments and pass it to the wrapper's base.
 */
#region Using Directives

using System;
using System.Collections;

#endregion Using Directives

namespace BrariVan.Core.BOM.SoftwareLicensing
{
    /// <summary>
    /// Specialized collection class to hold a collection of SoftwareLicenseSourceType objects.  Implements the
    /// BindingCollection class.
    /// </summary>
    [Serializable]
    public class SoftwareLicenseSourceTypeCollection : BindingCollection<SoftwareLicenseSourceType>
    {
        /// <summary>
        /// Calls the parameterless BindingCollection constructor and creates no internal
        /// BaseSoftwareLicenseSourceTypeCollection.
        /// </summary>
        public SoftwareLicenseSourceTypeCollection()
        {
        }

        public SoftwareLicenseSourceTypeCollection(IList l)
            : base(new BaseSoftwareLicenseSourceTypeCollection(l))
        {
        }

        public SoftwareLicenseSourceTypeCollection(IList l, int maxCapacity)
            : base(new BaseSoftwareLicenseSourceTypeCollection(l, maxCapacity))
        {
        }

        /// <summary>
        /// The list, source and target field name are passed through unchanged to the internal
        /// collection.
        /// </summary>
        public SoftwareLicenseSourceTypeCollection(IList l, object source, string targetFieldName)
            : base(new BaseSoftwareLicenseSourceTypeCollection(l, source, targetFieldName))
        {
        }
    }

    /// <summary>
    /// Constructors forward their arguments to the matching BOMCollection constructors and add
    /// nothing of their own.
    /// </summary>
    [Serializable]
    internal class BaseSoftwareLicenseSourceTypeCollection : BOMCollection<SoftwareLicenseSourceType>
    {
        internal BaseSoftwareLicenseSourceTypeCollection()
        {
        }
        internal BaseSoftwareLicenseSourceTypeCollection(IList l)
            : base(l)
        {
        }
        internal BaseSoftwareLicenseSourceTypeCollection(IList l, int maxCapacity)
            : base(l, maxCapacity)
        {
        }
        internal BaseSoftwareLicenseSourceTypeCollection(IList l, object source, string targetFieldName)
            : base(l, source, targetFieldName)
        {
        }
    }
}
