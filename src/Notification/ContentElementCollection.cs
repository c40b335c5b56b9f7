using System;
using System.Collections;

namespace BrariVan.Core.BOM.Notification
{
	/// <summary>
	/// Bindable list of content elements. The non-default constructors wrap an internal base
	/// collection over the given list.
	/// </summary>
	[Serializable]
	public class ContentElementCollection : BindingCollection<ContentElement>
	{
		/// <remarks>
		/// This constructor is intended only for the NHibernate's usage.
		/// </remarks>
		public ContentElementCollection() 
		{}
		
		public ContentElementCollection(IList l) : base(new BaseContentElementCollection(l)){}
		public ContentElementCollection(IList l, int maxCapacity) : base(new BaseContentElementCollection(l, maxCapacity)){}
		/// <summary>
		/// source and targetFieldName name the owner object and the field on each item that points
		/// back to it.
		/// </summary>
		public ContentElementCollection(IList l, object source, string targetFieldName) : base(new BaseContentElementCollection(l, source, targetFieldName)){}
		
		/// <summary>
		/// Linear search over the collection. It returns the first match, or null when no element
		/// has that Id.
		/// </summary>
		public ContentElement FindContentElement(int id)
		{
			foreach(ContentElement item in this)
			{
				if (item.Id == id)
					return item;
			}
			return null;
		}
		
	}

	/// <summary>
	/// Base collection class is used by Data Access tier or Business Object Model - it should not be used by other software tiers. 
	/// Note: this collection is not sorted and does not have a custom indexer.
	/// Use it to initialize BarindingCollection when para-less constructor is not appropriate.
	/// </summary>
	[Serializable] 
	internal class BaseContentElementCollection : BOMCollection<ContentElement>
	{
		internal BaseContentElementCollection(){}
		internal BaseContentElementCollection(IList l) : base(l){}
		internal BaseContentElementCollection(IList l, int maxCapacity) : base (l, maxCapacity){}		
		internal BaseContentElementCollection(IList l, object source, string targetFieldName) : base(l, source, targetFieldName){}
	}
}
