/*
 * Supplies the bindable collection type for ResourceAllocationHistoryInfo summaries and has no
 * members beyond constructors. Each public overload builds an internal
 * BaseResourceAllocationHistoryInfoCollection from the list, plus a maximum capacity or a source
 * object and target field name where given, and hands it to the BindingCollection base. The
 * parameterless overload uses the base constructor alone.
 */
namespace BrariVan.Core.BOM.Library
{
	using System;
	using System.Collections;
	using System.Resources;

	using BrariVan.Framework.ErrorHandling;
    using BrariVan.Utility.Common;

	[Serializable]
	public class ResourceAllocationHistoryInfoCollection : BindingCollection<ResourceAllocationHistoryInfo>
	{
		#region Constructor/Finalizers...
		public ResourceAllocationHistoryInfoCollection() : base()
		{
		}
		public ResourceAllocationHistoryInfoCollection(IList l) : base(new BaseResourceAllocationHistoryInfoCollection(l))
		{
		}
		public ResourceAllocationHistoryInfoCollection(IList l, int maxCapacity) : base(new BaseResourceAllocationHistoryInfoCollection(l, maxCapacity))
		{
		}
		public ResourceAllocationHistoryInfoCollection(IList l, object source, string targetFieldName) : base(new BaseResourceAllocationHistoryInfoCollection(l, source, targetFieldName))
		{
		}
		#endregion
	}

	/// <summary>
	/// Internal BOMCollection subclass whose constructors only pass their arguments on to the base.
	/// </summary>
	[Serializable]
	internal class BaseResourceAllocationHistoryInfoCollection : BOMCollection<ResourceAllocationHistoryInfo>
	{
		#region Constructor/Finalizers...
		internal BaseResourceAllocationHistoryInfoCollection() : base()
		{
		}
		internal BaseResourceAllocationHistoryInfoCollection(IList l) : base(l)
		{
		}
		internal BaseResourceAllocationHistoryInfoCollection(IList l, int maxCapacity) : base(l, maxCapacity)
		{
		}
		internal BaseResourceAllocationHistoryInfoCollection(IList l, object source, string targetFieldName) : base(l, source, targetFieldName)
		{
		}
		#endregion
	}
}
