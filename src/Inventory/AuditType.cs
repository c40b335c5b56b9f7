/*
 * Defines the audit type code: each new instance is tagged with the AuditType category and given a
 * lazy-loading helper bound to itself.
 */
using System;
using BrariVan.Utility.Common;
using BrariVan.Core.BOM.Common;

namespace BrariVan.Core.BOM.Inventory
{
    [Serializable()]
    [GenerateDAO(false, "Common\\TypeCode.hbm.xml")]
    public class AuditType : BrariVan.Core.BOM.Common.TypeCode
    {
        #region Constructor(s)
        /// <summary>
        /// Default constructor.
        /// </summary>
        /// <remarks>
        /// Creates a new <see cref="BrariVan.Core.BOM.Inventory.AuditType"/> instance.
        /// </remarks>
        public AuditType()
            :base()
        {
            // Runs after the base constructor, so this category replaces any the base set.
            Category = TypeCodeCategory.AuditType;
            Helper = new DataAccess.LazyLoaderHelper(this);
        }
        #endregion  Constructor(s)
    }
}
