/*
 * Supplies the bindable collection type for ResourceAllocationInfo items and has no members beyond
 * constructors. Each public overload builds an internal BaseResourceAllocationInfoCollection from
 * the list, adding a maximum capacity or a source object with a target field name where given, and
 * passes it to the BindingCollection base.
 */
namespace BrariVan.Core.BOM.Library
{
	using System;
	using System.Collections;
	using System.Resources;

	using BrariVan.Framework.ErrorHandling;
	using BrariVan.Utility.Common;

	[Serializable]
	public class ResourceAllocationInfoCollection : BindingCollection<ResourceAllocationInfo>
	{
		#region Constructor/Finalizers...
		public ResourceAllocationInfoCollection() : base()
		{
		}
		public ResourceAllocationInfoCollection(IList l) : base(new BaseResourceAllocationInfoCollection(l))
		{
		}
		public ResourceAllocationInfoCollection(IList l, int maxCapacity) : base(new BaseResourceAllocationInfoCollection(l, maxCapacity))
		{
		}
		public ResourceAllocationInfoCollection(IList l, object source, string targetFieldName) : base(new BaseResourceAllocationInfoCollection(l, source, targetFieldName))
		{
		}
		#endregion
	}

	/// <summary>
	/// Internal BOMCollection subclass whose constructors only forward to the base.
	/// </summary>
	[Serializable]
	internal class BaseResourceAllocationInfoCollection : BOMCollection<ResourceAllocationInfo>
	{
		#region Constructor/Finalizers...
		internal BaseResourceAllocationInfoCollection() : base()
		{
		}
		internal BaseResourceAllocationInfoCollection(IList l) : base(l)
		{
		}
		internal BaseResourceAllocationInfoCollection(IList l, int maxCapacity) : base(l, maxCapacity)
		{
		}
		internal BaseResourceAllocationInfoCollection(IList l, object source, string targetFieldName) : base(l, source, targetFieldName)
		{
		}
		#endregion
	}
}
