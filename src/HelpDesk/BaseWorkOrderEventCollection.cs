/*
 * Declares an internal, serializable collection type for WorkOrderEvent objects whose constructors
 * add nothing of their own: each passes its list, capacity, or source and target field name
 * straight to the matching BOMCollection constructor.
 */
using System;
using System.Collections;

namespace BrariVan.Core.BOM.HelpDesk
{
        
    /// <summary>
    /// A collection of <see cref="WorkOrderEvent"> objects
    /// </summary>
    [Serializable]   
    internal class BaseWorkOrderEventCollection : BOMCollection<WorkOrderEvent>
    {
        internal BaseWorkOrderEventCollection() {}
        internal BaseWorkOrderEventCollection( IList l ) : base(l)
        {}
        
        internal BaseWorkOrderEventCollection( IList l, int maxCapacity ) : base(l, maxCapacity)
        {}
        
        internal BaseWorkOrderEventCollection( IList l, object source, string targetFieldName ) : base(l, source, targetFieldName)
        {}
    }
}
