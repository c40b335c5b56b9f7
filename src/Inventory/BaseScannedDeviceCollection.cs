/*
 * Defines an internal collection of ScannedDevice items built on BOMCollection. Each constructor
 * does no work of its own: it passes a source list, an optional capacity limit, or a source object
 * and target field name to the base class.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using BrariVan.Core.BOM.Inventory;

namespace BrariVan.Core.BOM.Inventory
{
    [Serializable]
    internal class BaseScannedDeviceCollection : BOMCollection<ScannedDevice>
    {
        internal BaseScannedDeviceCollection()
        {
        }
        internal BaseScannedDeviceCollection(System.Collections.IList l)
            : base(l)
        {
        }
        internal BaseScannedDeviceCollection(System.Collections.IList l, int maxCapacity)
            : base(l, maxCapacity)
        {
        }
        /// <summary>
        /// Passes the owning object and the name of the field the collection belongs to on to the
        /// base class. ScannedDeviceCollection uses this overload when it is given the same three
        /// arguments.
        /// </summary>
        internal BaseScannedDeviceCollection(System.Collections.IList l, object source, string targetFieldName)
            : base(l, source, targetFieldName)
        {
        }
    }
}
