using System;

using BrariVan.Core.BOM.Administration;
using BrariVan.Core.BOM.Common;
using BrariVan.Core.BOM.SoftwareLicensing;





using BrariVan.Core.DataAccess;
using BrariVan.Framework.ErrorHandling;
using BrariVan.Utility.Filter;
using BrariVan.Utility.Common;

namespace BrariVan.Core.BOM.SoftwareLicensing
{
    /// <summary>
    /// The <c>SoftwareLicensePermission</c> represents the permission a technician has for a specific software license.
    /// </summary>
    [Serializable]
    [GenerateDAO(false)]
    public class SoftwareLicensePermission
    {
        /// <summary>
        /// Every field is read-only from outside, so a permission can only be filled by the
        /// persistence layer, and this class raises no change events.
        /// </summary>
        private int _id;
        private bool _canBeViewed;
        private bool _canBeModified;
        /// <summary>
        /// All flags start false, so a new permission object grants nothing until it is loaded.
        /// </summary>
        private bool _canBeDeleted;
        /// <summary>
        /// Initializes a new instance of the <see cref="SoftwareLicensePermission"/> class.
        /// </summary>
        public SoftwareLicensePermission()
        {
        }
        /// <summary>
        /// Gets the database generated id.
        /// </summary>
        /// <value>The id.</value>
        public virtual int Id
        {
            get
            {
                return _id;
            }
        }
        /// <summary>
        /// Gets a value indicating whether this instance can be viewed.
        /// </summary>
        /// <value><c>true</c> if this instance can be viewed; otherwise, <c>false</c>.</value>
        public virtual bool CanBeViewed
        {
            get
            {
                return _canBeViewed;
            }
        }
        /// <summary>
        /// Gets a value indicating whether this instance can be modified.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if this instance can be modified; otherwise, <c>false</c>.
        /// </value>
        public virtual bool CanBeModified
        {
            get
            {
                return _canBeModified;
            }
        }
        /// <summary>
        /// Gets a value indicating whether this instance can be deleted.
        /// </summary>
        /// <value><c>true</c> if this instance can be deleted; otherwise, <c>false</c>.</value>
        public virtual bool CanBeDeleted
        {
            get
            {
                return _canBeDeleted;
            }
        }
        /// <summary>
        /// Returns a <see cref="T:System.String"/> that represents the current <see cref="T:System.Object"/>.
        /// </summary>
        /// <returns>
        /// A <see cref="T:System.String"/> that represents the current <see cref="T:System.Object"/>.
        /// </returns>
        public override string ToString()
        {
            // Gives the id and all three flags, for example
            // "SoftwareLicensePermission:5:View:True:Modify:False:Delete:False:".
            return "SoftwareLicensePermission:" + this.Id + ":View:" + this.CanBeViewed + ":Modify:" + this.CanBeModified + ":Delete:" + this.CanBeDeleted + ":";
        }

    }
}
