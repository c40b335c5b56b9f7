/*
 * Defines the software type code; the constructor tags each instance with the SoftwareType
 * category and attaches a lazy-loading helper bound to it.
 */
using System;
using BrariVan.Core.BOM.Inventory;
using BrariVan.Core.DataAccess;
using BrariVan.Core.BOM.Common;

namespace BrariVan.Core.BOM.Inventory
{
    [Serializable]
    [GenerateDAO(false, @"Common\TypeCode.hbm.xml")]
    public class SoftwareType : BrariVan.Core.BOM.Common.TypeCode
    {
        #region Constructors
        public SoftwareType()
        {
            this.Category = TypeCodeCategory.SoftwareType;
            Helper = new LazyLoaderHelper(this);
        }
        #endregion
    }
}
