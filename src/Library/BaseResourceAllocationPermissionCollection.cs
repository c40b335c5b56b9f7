/*
 * A typed BOMCollection for resource allocation permissions. Each constructor only forwards its
 * list, capacity, or source and target field name to BOMCollection, so all storage and linking
 * behaviour comes from the base.
 */
namespace BrariVan.Core.BOM.Library
{
    using System;
    using System.Collections;
    [Serializable]
    internal class BaseResourceAllocationPermissionCollection : BOMCollection<ResourceAllocationPermission>
    {
        internal BaseResourceAllocationPermissionCollection() :
            base()
        { }

        internal BaseResourceAllocationPermissionCollection(IList l) :
            base(l)
        { }

        internal BaseResourceAllocationPermissionCollection(IList l, int maxCapacity) :
            base(l, maxCapacity)
        { }

        /// <summary>
        /// Source and targetFieldName go to the base unchanged.
        /// </summary>
        internal BaseResourceAllocationPermissionCollection(IList l, object source, string targetFieldName) :
            base(l, source, targetFieldName)
        { }
    }
}
