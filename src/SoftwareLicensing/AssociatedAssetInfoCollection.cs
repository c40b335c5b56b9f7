/*
 * Provides a bindable typed collection of AssociatedAssetInfo items in two layers: a public
 * BindingCollection wrapper and an internal BOMCollection subclass. Every wrapper constructor
 * except the parameterless one builds a new internal collection from its own arguments and passes
 * it to the wrapper's base.
 */
#region Using Directives

using System;
using System.Collections;

#endregion Using Directives

namespace BrariVan.Core.BOM.SoftwareLicensing
{
    /// <summary>
    /// Specialized collection class to hold a collection of AssociatedAssetInfo objects.  Implements the
    /// BindingCollection class.
    /// </summary>
    [Serializable]
    public class AssociatedAssetInfoCollection : BindingCollection<AssociatedAssetInfo>
    {
        /// <summary>
        /// Calls the parameterless BindingCollection constructor and creates no internal
        /// BaseAssociatedAssetInfoCollection here.
        /// </summary>
        public AssociatedAssetInfoCollection()
        {
        }

        public AssociatedAssetInfoCollection(IList l)
            : base(new BaseAssociatedAssetInfoCollection(l))
        {
        }

        public AssociatedAssetInfoCollection(IList l, int maxCapacity)
            : base(new BaseAssociatedAssetInfoCollection(l, maxCapacity))
        {
        }

        /// <summary>
        /// The list, source and target field name are passed unchanged to the internal collection's
        /// constructor.
        /// </summary>
        public AssociatedAssetInfoCollection(IList l, object source, string targetFieldName)
            : base(new BaseAssociatedAssetInfoCollection(l, source, targetFieldName))
        {
        }
    }

    /// <summary>
    /// Each constructor forwards its arguments to the matching BOMCollection constructor and adds
    /// nothing of its own.
    /// </summary>
    [Serializable]
    internal class BaseAssociatedAssetInfoCollection : BOMCollection<AssociatedAssetInfo>
    {
        internal BaseAssociatedAssetInfoCollection()
        {
        }
        internal BaseAssociatedAssetInfoCollection(IList l)
            : base(l)
        {
        }
        internal BaseAssociatedAssetInfoCollection(IList l, int maxCapacity)
            : base(l, maxCapacity)
        {
        }
        internal BaseAssociatedAssetInfoCollection(IList l, object source, string targetFieldName)
            : base(l, source, targetFieldName)
        {
        }
    }

   
}
