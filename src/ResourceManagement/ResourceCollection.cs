using System;
using System.Collections.Generic;
using System.Globalization;

namespace BrariVan.Core.BOM.ResourceManagement
{
	/// <summary>
	/// A colleciton of Resource objects.
	/// </summary>
	[Serializable]
	public class ResourceCollection : BindingCollection<Resource>
	{
		/// <summary>
		/// Returns the resource with the matching name. If it is is unable to find the matching ID,
		/// it throws a key not found exception.
		/// </summary>
		public Resource this[string name]
		{
			get
			{
				// The lookup is a linear scan by name, so cost grows with the number of resources,
				// and a name not present throws KeyNotFoundException rather than returning null.
				Resource result = Get(name);
				return result;
			}
		}

		/// <summary>
		/// Adds a resource with the given information.
		/// </summary>
		/// <param name="name">Resource name.</param>
		/// <param name="cultureInfo">Culture info.</param>
		/// <param name="defaultString">Default string value.</param>
		/// <param name="customString">Custom string value.</param>
		public void AddResource(string name, CultureInfo cultureInfo, string defaultString, string customString)
		{
			// The new resource starts with exactly one value, for the given culture; further
			// cultures are added through the resource itself.
			Resource resource = new Resource(name, cultureInfo, defaultString, customString);
			Add(resource);
		}

		/// <summary>
		/// Adds a resource with the given information.  The custom string is set to the default string value.
		/// </summary>
		/// <param name="name">Resource name.</param>
		/// <param name="cultureInfo">Culture info.</param>
		/// <param name="defaultString">Default string value.</param>
		public void AddResource(string name, CultureInfo cultureInfo, string defaultString)
		{
			Resource resource = new Resource(name, cultureInfo, defaultString);
			Add(resource);
		}

		/// <summary>
		/// Finds the resource with the given name and returns it.
		/// </summary>
		/// <param name="name">Resource name.</param>
		/// <returns>Resource with the given name.</returns>
		private Resource Get(string name)
		{
			Resource result = null;
			// The first resource whose name matches wins; the collection does not prevent
			// duplicate names, so a later duplicate is never found here.
			foreach (Resource r in this)
			{
				// Name comparison uses string equality, so it is case and culture sensitive and a
				// null name matches only a null argument.
				if (r.Name == name)
				{
					result = r;
					break;
				}
			}

			// A missing name is reported by exception, so callers that probe for optional
			// resources must catch KeyNotFoundException.
			if (result == null)
			{
				throw new KeyNotFoundException();
			}

			return result;
		}


		/// <summary>
		/// Constructor.
		/// </summary>
		public ResourceCollection()
		{
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="l">List holding the base collection. This can be an ArrayList
		/// created for a list within a business object, or it can be dblist from the
		/// Data Library.</param>
		public ResourceCollection(global::System.Collections.IList l)
			: base(new BaseResourceCollection(l))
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
		public ResourceCollection(global::System.Collections.IList l, int maxCapacity)
			: base(new BaseResourceCollection(l, maxCapacity))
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
		public ResourceCollection(global::System.Collections.IList l, object source, string targetFieldName)
			: base(new BaseResourceCollection(l, source, targetFieldName))
		{
		}
	}
}
