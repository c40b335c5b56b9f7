/*
 * Declares bindable lists of WorkOrder and WorkOrderInfo, each backed by an internal BOMCollection
 * subclass, plus a plain generic list of WorkOrderLineItem. The list-taking constructors wrap the
 * given list in the matching internal collection and pass it to BindingCollection. Overloads can
 * add a capacity limit, or a source object and a target field name.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using BrariVan.Utility.Common;

namespace BrariVan.Core.BOM.HelpDesk
{
	#region definition
	[Serializable]
	
	public class WorkOrderCollection
		: BindingCollection<WorkOrder>
	{
		#region constructors
		
		/// <summary>
		/// The parameterless constructor passes nothing to the base instead of wrapping a list.
		/// </summary>
		public WorkOrderCollection() : base() {}
		
		public WorkOrderCollection(IList l) : base(new BaseWorkOrderCollection(l)) {}
		
		public WorkOrderCollection(IList l, int maxCapacity) : base(new BaseWorkOrderCollection(l, maxCapacity)) {}
		
		public WorkOrderCollection(IList l, Object source, String targetFieldName) : base(new BaseWorkOrderCollection(l, source, targetFieldName)) {}
		
		#endregion constructors
	}
	#endregion definition

	#region base collection
	
	/// <summary>
	/// Only forwards each constructor to BOMCollection&lt;WorkOrder&gt;; it adds no members.
	/// </summary>
	[Serializable]
	internal class BaseWorkOrderCollection : BOMCollection<WorkOrder>
	{
		#region constructors
		
		internal BaseWorkOrderCollection() : base() {}
		
		internal BaseWorkOrderCollection(IList l) : base(l) {}
		
		internal BaseWorkOrderCollection(IList l, int maxCapacity) : base(l, maxCapacity) {}
		
		internal BaseWorkOrderCollection(IList l, Object source, String targetFieldName) : base(l, source, targetFieldName) {}
		#endregion constructors
	}

	#endregion

	#region definition

	[Serializable]
	
	public class WorkOrderInfoCollection
		: BindingCollection<WorkOrderInfo>
	{
		#region constructors
		
		public WorkOrderInfoCollection() : base() {}
		
		public WorkOrderInfoCollection(IList l) : base(new BaseWorkOrderInfoCollection(l)) {}
		
		public WorkOrderInfoCollection(IList l, int maxCapacity) : base(new BaseWorkOrderInfoCollection(l, maxCapacity)) {}
		
		public WorkOrderInfoCollection(IList l, Object source, String targetFieldName) : base(new BaseWorkOrderInfoCollection(l, source, targetFieldName)) {}
		
		#endregion constructors
	}
	#endregion definition

	#region base collection
	
	/// <summary>
	/// Forwards each constructor unchanged to BOMCollection&lt;WorkOrderInfo&gt;.
	/// </summary>
	[Serializable]
	internal class BaseWorkOrderInfoCollection : BOMCollection<WorkOrderInfo>
	{
		#region constructors
		
		internal BaseWorkOrderInfoCollection() : base() {}
		
		internal BaseWorkOrderInfoCollection(IList l) : base(l) {}
		
		internal BaseWorkOrderInfoCollection(IList l, int maxCapacity) : base(l, maxCapacity) {}
		
		internal BaseWorkOrderInfoCollection(IList l, Object source, String targetFieldName) : base(l, source, targetFieldName) {}
		#endregion constructors
	}
	#endregion

	/// <summary>
	/// An ordinary List&lt;WorkOrderLineItem&gt;, without the BindingCollection base used by the
	/// collections above.
	/// </summary>
	public class WorkOrderLineItemCollection: List<WorkOrderLineItem>
	{
		public WorkOrderLineItemCollection()
		{

		}
	}

}
