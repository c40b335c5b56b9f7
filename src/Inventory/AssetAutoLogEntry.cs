/*
 * Declares a serializable asset log entry whose text form is a fixed prefix followed by its
 * Identifier.
 */
using System;

namespace BrariVan.Core.BOM.Inventory
{
    [Serializable]
    [GenerateDAO(false)]
    public class AssetAutoLogEntry : AutoLogEntry, IBOMObject
    {
        public AssetAutoLogEntry()
        {
        }

        public override String ToString()
        {
            return "AssetAutoLogEntry:" + Identifier;
        }
    }
}
