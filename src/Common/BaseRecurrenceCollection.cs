/*
 * Exposes recurrences as a public RecurrenceCollection built on BindingCollection. Each
 * constructor that takes a list wraps an internal BaseRecurrenceCollection made from that list,
 * optionally with a maximum capacity or with a source object and target field name.
 */
using System.Collections;
using BrariVan.Core.BOM.HelpDesk;
using BrariVan.Core.BOM.Common.ScheduledTasks;

namespace BrariVan.Core.BOM.Common
{
	[System.Serializable]
	public class RecurrenceCollection : BindingCollection<Recurrence>
	{
		public RecurrenceCollection()
		{
		}

		public RecurrenceCollection(IList l) : base(new BaseRecurrenceCollection(l))
		{
		}

		public RecurrenceCollection(IList l, int maxCapacity) : base(new BaseRecurrenceCollection(l, maxCapacity))
		{
		}

		public RecurrenceCollection(IList l, object source, string targetFieldName) : base(new BaseRecurrenceCollection(l, source, targetFieldName))
		{
		}
	}

	[System.Serializable]
	internal class BaseRecurrenceCollection : BOMCollection<Recurrence>
	{
		internal BaseRecurrenceCollection()
		{
		}

		internal BaseRecurrenceCollection(IList l) : base(l)
		{
		}

		internal BaseRecurrenceCollection(IList l, int maxCapacity) : base(l, maxCapacity)
		{
		}

		internal BaseRecurrenceCollection(IList l, object source, string targetFieldName) : base(l, source, targetFieldName)
		{
		}
	}
}
