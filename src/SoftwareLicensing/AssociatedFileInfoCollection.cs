/*
 * Provides a bindable typed collection of AssociatedFileInfo items. The public BindingCollection
 * wrapper holds an internal BOMCollection subclass, which every wrapper constructor except the
 * parameterless one creates from its own arguments before passing it to the base.
 */
#region Using Directives

using System;
using System.Collections;

#endregion Using Directives

namespace BrariVan.Core.BOM.SoftwareLicensing
{
    /// <summary>
    /// Specialized collection class to hold a collection of AssociatedFileInfo objects.  Implements the
    /// BindingCollection class.
    /// </summary>
    [Serializable]
    public class AssociatedFileInfoCollection : BindingCollection<AssociatedFileInfo>
    {
        /// <summary>
        /// Uses the parameterless BindingCollection constructor and creates no internal collection
        /// here.
        /// </summary>
        public AssociatedFileInfoCollection()
        {
        }

        public AssociatedFileInfoCollection(IList l)
            : base(new BaseAssociatedFileInfoCollection(l))
        {
        }

        /// <summary>
        /// The list and maximum capacity are passed through as given to the internal collection.
        /// </summary>
        public AssociatedFileInfoCollection(IList l, int maxCapacity)
            : base(new BaseAssociatedFileInfoCollection(l, maxCapacity))
        {
        }

        public AssociatedFileInfoCollection(IList l, object source, string targetFieldName)
            : base(new BaseAssociatedFileInfoCollection(l, source, targetFieldName))
        {
        }
    }

        /// <summary>
        /// A thin BOMCollection subclass whose constructors forward their arguments to the matching
        /// base constructors and do nothing else.
        /// </summary>
        [Serializable]
    internal class BaseAssociatedFileInfoCollection : BOMCollection<AssociatedFileInfo>
    {
        internal BaseAssociatedFileInfoCollection()
        {
        }
        internal BaseAssociatedFileInfoCollection(IList l)
            : base(l)
        {
        }
        internal BaseAssociatedFileInfoCollection(IList l, int maxCapacity)
            : base(l, maxCapacity)
        {
        }
        internal BaseAssociatedFileInfoCollection(IList l, object source, string targetFieldName)
            : base(l, source, targetFieldName)
        {
        }
    }
}
