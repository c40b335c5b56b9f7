/*
 * Provides a bindable typed collection of SoftwareTitleInfo items. The public BindingCollection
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
    /// Specialized collection class to hold a collection of SoftwareTitleInfo objects.  Implements the
    /// BindingCollection class.
    /// </summary>
    [Serializable]
    public class SoftwareTitleInfoCollection : BindingCollection<SoftwareTitleInfo>
    {
        /// <summary>
        /// Calls the parameterless BindingCollection constructor and creates no internal
        /// BaseSoftwareTitleInfoCollection.
        /// </summary>
        public SoftwareTitleInfoCollection()
        {
        }

        public SoftwareTitleInfoCollection(IList l)
            : base(new BaseSoftwareTitleInfoCollection(l))
        {
        }

        public SoftwareTitleInfoCollection(IList l, int maxCapacity)
            : base(new BaseSoftwareTitleInfoCollection(l, maxCapacity))
        {
        }

        /// <summary>
        /// The list, source and target field name are passed through unchanged to the internal
        /// collection.
        /// </summary>
        public SoftwareTitleInfoCollection(IList l, object source, string targetFieldName)
            : base(new BaseSoftwareTitleInfoCollection(l, source, targetFieldName))
        {
        }
    }

    /// <summary>
    /// Each constructor forwards its arguments to the matching BOMCollection constructor and adds
    /// nothing of its own.
    /// </summary>
    [Serializable]
    internal class BaseSoftwareTitleInfoCollection : BOMCollection<SoftwareTitleInfo>
    {
        internal BaseSoftwareTitleInfoCollection()
        {
        }
        internal BaseSoftwareTitleInfoCollection(IList l)
            : base(l)
        {
        }
        internal BaseSoftwareTitleInfoCollection(IList l, int maxCapacity)
            : base(l, maxCapacity)
        {
        }
        internal BaseSoftwareTitleInfoCollection(IList l, object source, string targetFieldName)
            : base(l, source, targetFieldName)
        {
        }
    }
}
