/*
 * Pairs a public binding collection of AutoLogEntry items with an internal BOMCollection subclass
 * that holds them. Each public constructor builds a BaseAutoLogEntryCollection from the same
 * arguments and hands it to the base: a list, optionally with a maximum capacity, or a list with
 * an owner object and target field name. The parameterless constructor passes nothing.
 */
namespace BrariVan.Core.BOM
{
	#region AutoLogEntryCollection (generated)

	using System;
	using System.Collections;

	[Serializable]
	public class AutoLogEntryCollection : BindingCollection<AutoLogEntry>
	{
		public AutoLogEntryCollection() : base()
		{ }

		public AutoLogEntryCollection(IList l) : base(new BaseAutoLogEntryCollection ( l ))
		{ }

		public AutoLogEntryCollection(IList l, int maxCapacity) : base(new BaseAutoLogEntryCollection ( l, maxCapacity ))
		{ }

		public AutoLogEntryCollection(IList l, object source, string targetFieldName) : base(new BaseAutoLogEntryCollection ( l, source, targetFieldName ))
		{ }
	}

	[Serializable]
	internal class BaseAutoLogEntryCollection : BOMCollection<AutoLogEntry>
	{
		#region Constructors

		internal BaseAutoLogEntryCollection()
		{ }

		internal BaseAutoLogEntryCollection(IList l): base(l)
		{ }
		
		internal BaseAutoLogEntryCollection(IList l, int maxCapacity) : base( l, maxCapacity)
		{ } 
		
		internal BaseAutoLogEntryCollection(IList l, object source, string targetFieldName) : base( l, source, targetFieldName )
		{ } 

		#endregion
	}

	#endregion
}
