using System;
using System.Collections.Generic;
using System.Collections;

namespace BrariVan.Core.BOM.HelpDesk
{
	/// <summary>
	/// A collection of <see cref="WorkOrderLifecycleState"/>
	/// </summary>
    [Serializable]
    public class WorkOrderLifecycleStateCollection : BindingCollection<WorkOrderLifecycleState>
    {
		/// <summary>
		/// Constructs this BrariVan.Core.BOM.HelpDesk.WorkOrderLifecycleStateCollection
		/// </summary>
		public WorkOrderLifecycleStateCollection()
            : base()
        {
        }

		/// <summary>
		/// Constructs this BrariVan.Core.BOM.HelpDesk.WorkOrderLifecycleStateCollection
		/// </summary>
		/// <param name="l">The IList to construct from</param>
		public WorkOrderLifecycleStateCollection(IList l)
            : base(new BaseWorkOrderLifecycleStateCollection(l))
        {
        }

		/// <summary>
		/// Constructs this BrariVan.Core.BOM.HelpDesk.WorkOrderLifecycleStateCollection
		/// </summary>
		/// <param name="l">The IList to construct from</param>
		/// <param name="maxCapacity">The maximum capacity of this collection, beyond which storage will be deleted</param>
		public WorkOrderLifecycleStateCollection(IList l, int maxCapacity)
            : base(new BaseWorkOrderLifecycleStateCollection(l, maxCapacity))
        {
        }

		/// <summary>
		/// Constructs this BrariVan.Core.BOM.HelpDesk.WorkOrderLifecycleStateCollection
		/// </summary>
		/// <param name="l">The IList to construct from</param>
		/// <param name="source">The source object to which this collection belongs</param>
		/// <param name="targetFieldName">The source object's field name this collection reflects</param>
        public WorkOrderLifecycleStateCollection(IList l, object source, string targetFieldName)
            : base(new BaseWorkOrderLifecycleStateCollection(l, source, targetFieldName))
        {
        }
    }

    /// <summary>
    /// A collection of <see cref="WorkOrderLifecycleState"/>
    /// </summary>
    [Serializable]
    internal class BaseWorkOrderLifecycleStateCollection : BOMCollection<WorkOrderLifecycleState>
    {
        /// <summary>
        /// Constructs this BrariVan.Core.BOM.HelpDesk.BaseWorkOrderLifecycleStateCollection
        /// </summary>
        internal BaseWorkOrderLifecycleStateCollection()
        {
        }

        /// <summary>
        /// Constructs this BrariVan.Core.BOM.HelpDesk.BaseWorkOrderLifecycleStateCollection
        /// </summary>
        /// <param name="l">The IList to construct from</param>
        internal BaseWorkOrderLifecycleStateCollection(IList l)
            : base(l)
        {
        }

        /// <summary>
        /// Constructs this BrariVan.Core.BOM.HelpDesk.BaseWorkOrderLifecycleStateCollection
        /// </summary>
        /// <param name="l">The IList to construct from</param>
        /// <param name="maxCapacity">The maximum capacity of this collection, beyond which storage will be deleted</param>
        internal BaseWorkOrderLifecycleStateCollection(IList l, int maxCapacity)
            : base(l, maxCapacity)
        {
        }

        /// <summary>
        /// Constructs this BrariVan.Core.BOM.HelpDesk.BaseWorkOrderLifecycleStateCollection
        /// </summary>
        /// <param name="l">The IList to construct from</param>
        /// <param name="source">The source object to which this collection belongs</param>
        /// <param name="targetFieldName">The source object's field name this collection reflects</param>
        internal BaseWorkOrderLifecycleStateCollection(IList l, object source, string targetFieldName)
            : base(l, source, targetFieldName)
        {
        }
    }
}
