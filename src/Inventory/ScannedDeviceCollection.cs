/*
 * A public bindable collection of ScannedDevice items on BindingCollection. Each constructor
 * except the parameterless one builds a BaseScannedDeviceCollection from its own arguments and
 * passes it to the base class.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using BrariVan.Core.BOM.Inventory;

namespace BrariVan.Core.BOM.Inventory
{
    [Serializable]
    public class ScannedDeviceCollection : BindingCollection<ScannedDevice>
    {
        public ScannedDeviceCollection() { }
        public ScannedDeviceCollection(System.Collections.IList l) : base(new BaseScannedDeviceCollection(l)) { }
        public ScannedDeviceCollection(System.Collections.IList l, int maxCapacity) : base(new BaseScannedDeviceCollection(l, maxCapacity)) { }
        public ScannedDeviceCollection(System.Collections.IList l, object source, string targetFieldName) : base(new BaseScannedDeviceCollection(l, source, targetFieldName)) { }
    }
}
