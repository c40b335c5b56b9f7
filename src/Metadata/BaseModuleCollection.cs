/*
 * Defines an internal collection of Module items on BOMCollection. Each constructor only forwards
 * its list, capacity limit, or source object and target field name, and ModuleCollection wraps
 * these.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using BrariVan.Core.BOM.Metadata;

namespace BrariVan.Core.BOM.Metadata
{
    [Serializable]
    internal class BaseModuleCollection : BOMCollection<Module>
    {
        internal BaseModuleCollection() { }
        internal BaseModuleCollection(System.Collections.IList l) : base(l) { }
        internal BaseModuleCollection(System.Collections.IList l, int maxCapacity) : base(l, maxCapacity) { }
        internal BaseModuleCollection(System.Collections.IList l, object source, string targetFieldName) : base(l, source, targetFieldName) { }
    }
}
