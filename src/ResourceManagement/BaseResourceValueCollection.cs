using System;
using System.Collections;

namespace BrariVan.Core.BOM.ResourceManagement
{
	/// <summary>
	/// A collection of ResourceValue objects.
	/// </summary>
	[Serializable]
	internal class BaseResourceValueCollection : BOMCollection<ResourceValue>
	{
		/// <summary>
		/// Constructor.
		/// </summary>
		internal BaseResourceValueCollection()
			: base()
		{
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="l">List holding the base collection. This can be an ArrayList
		/// created for a list within a business object, or it can be dblist from the
		/// Data Library.</param>
		internal BaseResourceValueCollection(IList l)
			: base(l)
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
		internal BaseResourceValueCollection(IList l, int maxCapacity)
			: base(l, maxCapacity)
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
		internal BaseResourceValueCollection(IList l, object source, string targetFieldName) : base(l, source, targetFieldName)
		{
		}
	}
}
