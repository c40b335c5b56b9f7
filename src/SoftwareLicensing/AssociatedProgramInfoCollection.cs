/*
 * Provides a bindable typed collection of AssociatedProgramInfo items in two layers. The public
 * BindingCollection wrapper's constructors, apart from the parameterless one, build an internal
 * BOMCollection subclass from their arguments and pass it to the wrapper's base constructor.
 */
#region Using Directives

using System;
using System.Collections;

#endregion Using Directives

namespace BrariVan.Core.BOM.SoftwareLicensing
{
    /// <summary>
    /// Specialized collection class to hold a collection of AssociatedProgramInfo objects.  Implements the
    /// BindingCollection class.
    /// </summary>
    [Serializable]
    public class AssociatedProgramInfoCollection : BindingCollection<AssociatedProgramInfo>
    {
        /// <summary>
        /// Calls the parameterless BindingCollection constructor and creates no internal
        /// BaseAssociatedProgramInfoCollection.
        /// </summary>
        public AssociatedProgramInfoCollection()
        {
        }

        public AssociatedProgramInfoCollection(IList l)
            : base(new BaseAssociatedProgramInfoCollection(l))
        {
        }

        public AssociatedProgramInfoCollection(IList l, int maxCapacity)
            : base(new BaseAssociatedProgramInfoCollection(l, maxCapacity))
        {
        }

        /// <summary>
        /// The list, source and target field name reach the internal collection unchanged.
        /// </summary>
        public AssociatedProgramInfoCollection(IList l, object source, string targetFieldName)
            : base(new BaseAssociatedProgramInfoCollection(l, source, targetFieldName))
        {
        }
    }

    /// <summary>
    /// Each constructor forwards its arguments to the matching BOMCollection constructor and adds
    /// no behaviour.
    /// </summary>
    [Serializable]
    internal class BaseAssociatedProgramInfoCollection : BOMCollection<AssociatedProgramInfo>
    {
        internal BaseAssociatedProgramInfoCollection()
        {
        }
        internal BaseAssociatedProgramInfoCollection(IList l)
            : base(l)
        {
        }
        internal BaseAssociatedProgramInfoCollection(IList l, int maxCapacity)
            : base(l, maxCapacity)
        {
        }
        internal BaseAssociatedProgramInfoCollection(IList l, object source, string targetFieldName)
            : base(l, source, targetFieldName)
        {
        }
    }
}
