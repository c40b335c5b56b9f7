/*
 * Provides the bindable collection type for ResourceAllocation items and has no members beyond
 * constructors. Each public constructor creates an internal BaseResourceAllocationCollection from
 * the given list, optionally with a maximum capacity or with a source object and target field
 * name, and passes it to the BindingCollection base. The parameterless one leaves setup to the
 * base alone.
 */
namespace BrariVan.Core.BOM.Library
{
	using System;
	using System.Collections;
	using System.Resources;

	using BrariVan.Framework.ErrorHandling;
	using BrariVan.Utility.Common;

	[Serializable]
    public class ResourceAllocationCollection : BindingCollection<ResourceAllocation>
    {
		public ResourceAllocationCollection() : base()
		{
		}
		public ResourceAllocationCollection(IList l) : base(new BaseResourceAllocationCollection(l))
		{
		}
		public ResourceAllocationCollection(IList l, int maxCapacity) : base(new BaseResourceAllocationCollection(l, maxCapacity))
		{
		}
		public ResourceAllocationCollection(IList l, object source, string targetFieldName) : base(new BaseResourceAllocationCollection(l, source, targetFieldName))
		{
		}
    }

	[Serializable]
	internal class BaseResourceAllocationCollection : BOMCollection<ResourceAllocation>
	{
		#region Constructor/Finalizers...
		internal BaseResourceAllocationCollection() : base()
		{
		}
		internal BaseResourceAllocationCollection(IList l) : base(l)
		{
		}
		internal BaseResourceAllocationCollection(IList l, int maxCapacity) : base(l, maxCapacity)
		{
		}
		internal BaseResourceAllocationCollection(IList l, object source, string targetFieldName) : base(l, source, targetFieldName)
		{
		}
		#endregion
	}
}
