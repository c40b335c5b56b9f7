/*
 * Defines the software status type code: every new instance gets the SoftwareStatusType category
 * and a lazy-loading helper bound to itself.
 */
using System;
using BrariVan.Core.BOM.Inventory;
using BrariVan.Core.DataAccess;
using BrariVan.Core.BOM.Common;

namespace BrariVan.Core.BOM.Inventory
{
    [Serializable]
    [GenerateDAO(false, @"Common\TypeCode.hbm.xml")]
    public class SoftwareStatusType : BrariVan.Core.BOM.Common.TypeCode
    {
        #region Constructors
        public SoftwareStatusType()
        {
            // Set after the implicit base constructor call, so it replaces any category the base
            // assigned.
            this.Category = TypeCodeCategory.SoftwareStatusType;
            Helper = new LazyLoaderHelper(this);
        }
        #endregion
    }
}
