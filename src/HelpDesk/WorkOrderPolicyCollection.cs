/*
 * Provides a bindable collection of WorkOrderPolicy objects in two layers. Each public constructor
 * that takes a list builds an internal BaseWorkOrderPolicyCollection from its arguments and hands
 * it to BindingCollection. The internal type passes the same arguments unchanged to BOMCollection.
 */
using System;
using System.Collections;

namespace BrariVan.Core.BOM.HelpDesk
{
        
    /// <summary>
    /// A collection of <see cref="WorkOrderPolicy"> objects
    /// </summary>
    [Serializable]   
    public class WorkOrderPolicyCollection : BindingCollection<WorkOrderPolicy>
    {
        public WorkOrderPolicyCollection() {}
        /// <summary>
        /// The list, capacity and source/field arguments are not used by the public class itself;
        /// they only set up the wrapped base collection.
        /// </summary>
        public WorkOrderPolicyCollection( IList l ) : base( new BaseWorkOrderPolicyCollection( l ))
        {}
        
        public WorkOrderPolicyCollection( IList l, int maxCapacity ) : base( new BaseWorkOrderPolicyCollection( l, maxCapacity))
        {}
        
        public WorkOrderPolicyCollection( IList l, object source, string targetFieldName ) : base( new BaseWorkOrderPolicyCollection( l, source, targetFieldName))
        {}
    }
    
    
    /// <summary>
    /// A collection of <see cref="WorkOrderPolicy"> objects
    /// </summary>
    [Serializable]   
    internal class BaseWorkOrderPolicyCollection : BOMCollection<WorkOrderPolicy>
    {
        internal BaseWorkOrderPolicyCollection() {}
        internal BaseWorkOrderPolicyCollection( IList l ) : base(l)
        {}
        
        internal BaseWorkOrderPolicyCollection( IList l, int maxCapacity ) : base(l, maxCapacity)
        {}
        
        internal BaseWorkOrderPolicyCollection( IList l, object source, string targetFieldName ) : base(l, source, targetFieldName)
        {}
    }
}
