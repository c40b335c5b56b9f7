/*
 * A typed collection of MappedFieldHelper items that takes a source list and a capacity limit.
 */
using System;
using System.Collections;

namespace BrariVan.Core.BOM
{
    [Serializable]
    public class MappedFieldHelperCollection : BOMCollection<MappedFieldHelper>
    {
        public MappedFieldHelperCollection(System.Collections.IList l, int maxCapacity) : base(l, maxCapacity) { }
    }
}
