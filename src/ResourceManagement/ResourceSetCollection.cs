using System;
using System.Collections;
using System.Collections.Generic;

namespace BrariVan.Core.BOM.ResourceManagement
{
	/// <summary>
	/// A collection of ResourceSet items.
	/// </summary>
	[Serializable]
	public class ResourceSetCollection : BindingCollection<ResourceSet>
	{
		/// <summary>
		/// Constructor.
		/// </summary>
		public ResourceSetCollection()
		{
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="l">List holding the base collection. This can be an ArrayList
		/// created for a list within a business object, or it can be dblist from the
		/// Data Library.</param>
		public ResourceSetCollection(IList l)
			: base(new BaseResourceSetCollection(l))
		{
		}

		/// <summary>
		///	Constructor.
		/// </summary>
		/// <param name="l">List holding the base collection. This can be an ArrayList
		/// created for a list within a business object, or it can be dblist from the
		/// Data Library.</param>
		/// <param name="maxCapacity">This parameter is the maximum number of items that
		/// can be added to the collection. This can be left out, in which case it
		/// defaults to int.MaxValue.</param>
		public ResourceSetCollection(IList l, int maxCapacity)
			: base(new BaseResourceSetCollection(l, maxCapacity))
		{
		}

		/// <summary>
		///	Constructor.
		/// </summary>
		/// <param name="l">List holding the base collection. This can be an ArrayList
		/// created for a list within a business object, or it can be dblist from the
		/// Data Library.</param>
		/// <param name="source">A object of the type that contains this collection as a field.
		/// This allows persistent value objects to refer back to their owner.</param>
		/// <param name="targetFieldName">The name of the field in source (the containing
		/// business object) that refers to the collection.</param>
		public ResourceSetCollection(IList l, object source, string targetFieldName)
			: base(new BaseResourceSetCollection(l, source, targetFieldName))
		{
		}
	}
}
