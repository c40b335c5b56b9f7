/*
 * Supplies the bindable collection type for ResourceAllocationHistory records and adds nothing
 * beyond constructors. Each public overload wraps a new internal
 * BaseResourceAllocationHistoryCollection built from the list and, where given, a maximum capacity
 * or a source object with a target field name. The parameterless overload relies on the base
 * constructor alone.
 */
namespace BrariVan.Core.BOM.Library
{
	using System;
	using System.Collections;
	using System.Resources;

	using BrariVan.Framework.ErrorHandling;
	using BrariVan.Utility.Common;

	[Serializable]
    public class ResourceAllocationHistoryCollection : BindingCollection<ResourceAllocationHistory>
    {
		public ResourceAllocationHistoryCollection() : base()
		{
		}
		public ResourceAllocationHistoryCollection(IList l) : base(new BaseResourceAllocationHistoryCollection(l))
		{
		}
		public ResourceAllocationHistoryCollection(IList l, int maxCapacity) : base(new BaseResourceAllocationHistoryCollection(l, maxCapacity))
		{
		}
		public ResourceAllocationHistoryCollection(IList l, object source, string targetFieldName) : base(new BaseResourceAllocationHistoryCollection(l, source, targetFieldName))
		{
		}
    }

	/// <summary>
	/// Internal BOMCollection subclass that only forwards its constructor arguments to the base.
	/// </summary>
	[Serializable]
	internal class BaseResourceAllocationHistoryCollection : BOMCollection<ResourceAllocationHistory>
	{
		#region Constructor/Finalizers...
		internal BaseResourceAllocationHistoryCollection() : base()
		{
		}
		internal BaseResourceAllocationHistoryCollection(IList l) : base(l)
		{
		}
		internal BaseResourceAllocationHistoryCollection(IList l, int maxCapacity) : base(l, maxCapacity)
		{
		}
		internal BaseResourceAllocationHistoryCollection(IList l, object source, string targetFieldName) : base(l, source, targetFieldName)
		{
		}
		#endregion
	}
}
