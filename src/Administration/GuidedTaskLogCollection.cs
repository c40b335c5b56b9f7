/*
 * Plain BOMCollection of GuidedTaskLog items with no binding wrapper; the overloads forward a
 * starting list, a maximum count beyond which adds throw, or an owner and field name that are set
 * on each added item.
 */
using System;
using System.Collections;

namespace BrariVan.Core.BOM.Administration
{

	/// <summary>
	/// Provides a strongly typed collection of GuidedTaskLog objects.
	/// </summary>
	[Serializable]
	public class GuidedTaskLogCollection : BOMCollection<GuidedTaskLog>
	{
        public GuidedTaskLogCollection() : base()
        {
        }

        public GuidedTaskLogCollection(IList l) : base(l)
        {
        }

        public GuidedTaskLogCollection(IList l, int maxCapacity) : base(l, maxCapacity)
        {
        }

        public GuidedTaskLogCollection(IList l, object source, string targetFieldName) : base(l, source, targetFieldName)
        {
        }
    }
}
