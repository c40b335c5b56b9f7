namespace BrariVan.Core.BOM.Library
{
    using System;
    using DevExpress.Xpo;
    using NHibernate;

    /// <summary>
    /// Represents a Permissions over the resource allocations that can be used by a <see cref="BrariVan.Core.BOM.Administration.UserRole"/>.
    /// </summary>
    [Serializable]
    [GenerateDAO(false)]
    public class ResourceAllocationPermission
    {
        private int _id;
        private bool _canBeViewed;
        private bool _canBeModified;
        private bool _canBeDeleted;

        public ResourceAllocationPermission()
        {
        }

        /// <summary>
        /// Read-only; the Id is set only through _id.
        /// </summary>
        public virtual int Id
        {
            get
            {
                return _id;
            }
        }

        /// <summary>
        /// Indicates if <see cref="ResourceAllocation"/>s can be viewed.
        /// </summary>
        public virtual bool CanBeViewed
        {
            get
            {
                return _canBeViewed;
            }
        }

        /// <summary>
        /// Indicates if <see cref="ResourceAllocation"/>s can be modified.
        /// </summary>
        public virtual bool CanBeModified
        {
            get
            {
                return _canBeModified;
            }
        }

        /// <summary>
        /// Indicates if <see cref="ResourceAllocation"/>s can be deleted.
        /// </summary>
        public virtual bool CanBeDeleted
        {
            get
            {
                return _canBeDeleted;
            }
        }

        /// <summary>
        /// Returns the string representation of <see cref="ResourceAllocationPermission"/>.
        /// </summary>
        /// <returns>The string representation of a <see cref="ResourceAllocationPermission"/>.</returns>
        public override string ToString()
        {
            // Output example:
            // "ResourceAllocationPermission:3:View:True:Modify:False:Delete:False:".
            return "ResourceAllocationPermission:" + Id + ":View:" + CanBeViewed + ":Modify:" + CanBeModified + ":Delete:" + CanBeDeleted + ":";
        }
    }
}
