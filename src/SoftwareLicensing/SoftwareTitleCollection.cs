/*
 * Provides a bindable typed collection of SoftwareTitle items in two layers. The public
 * BindingCollection wrapper's constructors, except the parameterless one, create an internal
 * BOMCollection subclass from their arguments and pass it to the wrapper's base.
 */
#region Using Directives

using System;
using System.Collections;

#endregion Using Directives

namespace BrariVan.Core.BOM.SoftwareLicensing
{
    /// <summary>
    /// Specialized collection class to hold a collection of SoftwareTitle objects.  Implements the
    /// BindingCollection class.
    /// </summary>
    [Serializable]
    public class SoftwareTitleCollection : BindingCollection<SoftwareTitle>
    {
        /// <summary>
        /// Calls the parameterless BindingCollection constructor and creates no internal collection
        /// here.
        /// </summary>
        public SoftwareTitleCollection()
        {
        }

        public SoftwareTitleCollection(IList l)
            : base(new BaseSoftwareTitleCollection(l))
        {
        }

        public SoftwareTitleCollection(IList l, int maxCapacity)
            : base(new BaseSoftwareTitleCollection(l, maxCapacity))
        {
        }

        /// <summary>
        /// The list, source and target field name are passed unchanged to the internal collection.
        /// </summary>
        public SoftwareTitleCollection(IList l, object source, string targetFieldName)
            : base(new BaseSoftwareTitleCollection(l, source, targetFieldName))
        {
        }
    }

    /// <summary>
    /// Constructors only forward their arguments to the matching BOMCollection constructors.
    /// </summary>
    [Serializable]
    internal class BaseSoftwareTitleCollection : BOMCollection<SoftwareTitle>
    {
        internal BaseSoftwareTitleCollection()
        {
        }

        internal BaseSoftwareTitleCollection(IList l)
            : base(l)
        {
        }

        internal BaseSoftwareTitleCollection(IList l, int maxCapacity)
            : base(l, maxCapacity)
        {
        }

        internal BaseSoftwareTitleCollection(IList l, object source, string targetFieldName)
            : base(l, source, targetFieldName)
        {
        }
    }
}
