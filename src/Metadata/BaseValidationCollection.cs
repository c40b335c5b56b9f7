/*
 * Defines an internal collection of Validation items on BOMCollection. Its constructors only
 * forward their list, capacity limit, or source object and target field name to the base class;
 * ValidationCollection wraps these.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using BrariVan.Core.BOM.Metadata;

namespace BrariVan.Core.BOM.Metadata
{
    [Serializable]
    internal class BaseValidationCollection : BOMCollection<Validation>
    {
        internal BaseValidationCollection() { }
        internal BaseValidationCollection(System.Collections.IList l) : base(l) { }
        internal BaseValidationCollection(System.Collections.IList l, int maxCapacity) : base(l, maxCapacity) { }
        internal BaseValidationCollection(System.Collections.IList l, object source, string targetFieldName) : base(l, source, targetFieldName) { }
    }
}
