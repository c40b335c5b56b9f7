/*
 * Pairs a public binding collection of WorkOrderAutoLogEntry items with the internal BOMCollection
 * subclass that stores them. Each public constructor builds a BaseWorkOrderAutoLogEntryCollection
 * from its own arguments and passes it to the base: a list, optionally with a maximum capacity, or
 * a list with an owner object and target field name. The parameterless form passes nothing.
 */
namespace BrariVan.Core.BOM.HelpDesk
{
	#region WorkOrderAutoLogEntryCollection (generated)

	using System;
	using System.Collections;

	[Serializable]
	public class WorkOrderAutoLogEntryCollection : BindingCollection<WorkOrderAutoLogEntry>
	{
		public WorkOrderAutoLogEntryCollection() : base()
		{ }

		public WorkOrderAutoLogEntryCollection(IList l) : base(new BaseWorkOrderAutoLogEntryCollection ( l ))
		{ }

		public WorkOrderAutoLogEntryCollection(IList l, int maxCapacity) : base(new BaseWorkOrderAutoLogEntryCollection ( l, maxCapacity ))
		{ }

		public WorkOrderAutoLogEntryCollection(IList l, object source, string targetFieldName) : base(new BaseWorkOrderAutoLogEntryCollection ( l, source, targetFieldName ))
		{ }
	}

	[Serializable]
	internal class BaseWorkOrderAutoLogEntryCollection : BOMCollection<WorkOrderAutoLogEntry>
	{
		#region Constructors

		internal BaseWorkOrderAutoLogEntryCollection()
		{ }

		internal BaseWorkOrderAutoLogEntryCollection(IList l): base(l)
		{ }
		
		internal BaseWorkOrderAutoLogEntryCollection(IList l, int maxCapacity) : base( l, maxCapacity)
		{ } 
		
		internal BaseWorkOrderAutoLogEntryCollection(IList l, object source, string targetFieldName) : base( l, source, targetFieldName )
		{ } 

		#endregion
	}

	#endregion
}
