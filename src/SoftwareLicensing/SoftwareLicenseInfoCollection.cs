/*
 * Provides a bindable typed collection of SoftwareLicenseInfo items. The public BindingCollection
 * wrapper's constructors, apart from the parameterless one, create an internal BOMCollection
 * subclass from their arguments and pass it to the wrapper's base.
 */
#region Using Directives

using System;
using System.Collections;

#endregion Using Directives

namespace BrariVan.Core.BOM.SoftwareLicensing
{
    /// <summary>
    /// Specialized collection class to hold a collection of SoftwareLicenseInfo objects.  Implements the
    /// BindingCollection class.
    /// </summary>
    [Serializable]
    public class SoftwareLicenseInfoCollection : BindingCollection<SoftwareLicenseInfo>
    {
        /// <summary>
        /// Calls the parameterless BindingCollection constructor and creates no internal collection
        /// here.
        /// </summary>
        public SoftwareLicenseInfoCollection()
        {
        }

        public SoftwareLicenseInfoCollection(IList l)
            : base(new BaseSoftwareLicenseInfoCollection(l))
        {
        }

        public SoftwareLicenseInfoCollection(IList l, int maxCapacity)
            : base(new BaseSoftwareLicenseInfoCollection(l, maxCapacity))
        {
        }

        /// <summary>
        /// The list, source and target field name are passed unchanged to the internal collection.
        /// </summary>
        public SoftwareLicenseInfoCollection(IList l, object source, string targetFieldName)
            : base(new BaseSoftwareLicenseInfoCollection(l, source, targetFieldName))
        {
        }
    }

    /// <summary>
    /// Each constructor forwards its arguments to the matching BOMCollection constructor and adds
    /// nothing of its own.
    /// </summary>
    [Serializable]
    internal class BaseSoftwareLicenseInfoCollection : BOMCollection<SoftwareLicenseInfo>
    {
        internal BaseSoftwareLicenseInfoCollection()
        {
        }
        internal BaseSoftwareLicenseInfoCollection(IList l)
            : base(l)
        {
        }
        internal BaseSoftwareLicenseInfoCollection(IList l, int maxCapacity)
            : base(l, maxCapacity)
        {
        }
        internal BaseSoftwareLicenseInfoCollection(IList l, object source, string targetFieldName)
            : base(l, source, targetFieldName)
        {
        }
    }
}
