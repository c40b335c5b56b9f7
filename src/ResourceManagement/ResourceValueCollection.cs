using System;
using System.Collections.Generic;
using System.Globalization;

namespace BrariVan.Core.BOM.ResourceManagement
{
	/// <summary>
	/// A colleciton of ResourceValue objects.
	/// </summary>
	[Serializable]
	public class ResourceValueCollection : BindingCollection<ResourceValue>
	{
		/// <summary>
		/// Returns the resource value with the matching culture info. If it is is unable to find the matching ID,
		/// it throws a key not found exception.
		/// </summary>
		public ResourceValue this[CultureInfo cultureInfo]
		{
			get
			{
				// Lookup by culture throws KeyNotFoundException when no value exists for that
				// culture; there is no fallback to a parent or neutral culture.
				ResourceValue result = Get(cultureInfo);
				return result;
			}
		}

		/// <summary>
		/// Adds a resource value with the given culture info.
		/// </summary>
		/// <param name="cultureInfo">Culture info.</param>
		/// <param name="defaultString">Default string.</param>
		/// <param name="customString">Custom string.</param>
		public void AddValue(CultureInfo cultureInfo, string defaultString, string customString)
		{
			// The culture is reduced to its name when the value is built, so the CultureInfo
			// object itself is not kept.
			ResourceValue resourceValue = new ResourceValue(cultureInfo, defaultString, customString);
			Add(resourceValue);
		}

		/// <summary>
		/// Adds a resource value with the given culture info.  The custom string is set to the
		/// default string value.
		/// </summary>
		/// <param name="cultureInfo">Culture info.</param>
		/// <param name="defaultString">Default string.</param>
		public void AddValue(CultureInfo cultureInfo, string defaultString)
		{
			ResourceValue resourceValue = new ResourceValue(cultureInfo, defaultString);
			Add(resourceValue);
		}

		/// <summary>
		/// This method finds the resource value with the given culture info.
		/// </summary>
		/// <param name="cultureInfo">Culture info.</param>
		/// <returns>Resource value with the matching culture info.</returns>
		private ResourceValue Get(CultureInfo cultureInfo)
		{
			ResourceValue result = null;
			// The first value whose culture equals the argument wins; duplicates for one culture
			// are not prevented on add, so later ones are never returned.
			foreach (ResourceValue value in this)
			{
				// Each value builds a fresh CultureInfo from its stored name, so matching relies
				// on CultureInfo equality by culture rather than reference; a null argument never
				// matches and a value with no culture name throws here.
				if (value.CultureInfo.Equals(cultureInfo))
				{
					result = value;
					break;
				}
			}

			// A culture with no value ends in KeyNotFoundException, so callers wanting a fallback
			// must catch it.
			if (result == null)
			{
				throw new KeyNotFoundException();
			}

			return result;
		}


		/// <summary>
		/// Constructor.
		/// </summary>
		public ResourceValueCollection()
		{
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="l">List holding the base collection. This can be an ArrayList
		/// created for a list within a business object, or it can be dblist from the
		/// Data Library.</param>
		public ResourceValueCollection(global::System.Collections.IList l)
			: base(new BaseResourceValueCollection(l))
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
		public ResourceValueCollection(global::System.Collections.IList l, int maxCapacity)
			: base(new BaseResourceValueCollection(l, maxCapacity))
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
		public ResourceValueCollection(global::System.Collections.IList l, object source, string targetFieldName)
			: base(new BaseResourceValueCollection(l, source, targetFieldName))
		{
		}
	}
}
