/*
 * Exposes resource allocation permissions as a bindable list. Each constructor that takes an IList
 * wraps it in an internal BaseResourceAllocationPermissionCollection, which can carry a capacity
 * or a source object and target field name, and hands that wrapper to BindingCollection.
 */
namespace BrariVan.Core.BOM.Library
{
    using System;
    using System.Collections;
    [Serializable]
    public class ResourceAllocationPermissionCollection : BindingCollection<ResourceAllocationPermission>
    {
        /// <summary>
        /// Calls the base constructor with no argument, so no
        /// BaseResourceAllocationPermissionCollection is built here.
        /// </summary>
        public ResourceAllocationPermissionCollection()
        {
        }

        public ResourceAllocationPermissionCollection(IList l)
            : base(new BaseResourceAllocationPermissionCollection(l))
        { }

        public ResourceAllocationPermissionCollection(IList l, int maxCapacity)
            : base(new BaseResourceAllocationPermissionCollection(l, maxCapacity))
        { }

        public ResourceAllocationPermissionCollection(IList l, object source, string targetFieldName)
            : base(new BaseResourceAllocationPermissionCollection(l, source, targetFieldName))
        { }
    }
}
