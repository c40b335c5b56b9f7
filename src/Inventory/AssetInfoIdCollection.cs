/*
 * Serializable list of integer ids that adds nothing to List<int> itself.
 */
using System;
using System.Collections.Generic;

namespace BrariVan.Core.BOM.Inventory
{
    [Serializable]
    public class AssetInfoIdCollection : List<int>
    {
        public AssetInfoIdCollection()
            : base()
        { }
    }
}
