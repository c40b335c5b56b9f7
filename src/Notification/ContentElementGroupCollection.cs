using System;
using System.Collections;

namespace BrariVan.Core.BOM.Notification
{
	/// <summary>
	/// Bindable list of content element groups. Each non-default constructor wraps the given list
	/// in an internal base collection.
	/// </summary>
	[Serializable]
	public class ContentElementGroupCollection : BindingCollection<ContentElementGroup>
	{
		/// <remarks>
		/// This constructor is intended only for the NHibernate's usage.
		/// </remarks>
		public ContentElementGroupCollection() 
		{}
		
		public ContentElementGroupCollection(IList l) : base(new BaseContentElementGroupCollection(l)){}
		public ContentElementGroupCollection(IList l, int maxCapacity) : base(new BaseContentElementGroupCollection(l, maxCapacity)){}
		/// <summary>
		/// source and targetFieldName tell the base collection which owner field to set on each
		/// item.
		/// </summary>
		public ContentElementGroupCollection(IList l, object source, string targetFieldName) : base(new BaseContentElementGroupCollection(l, source, targetFieldName)){}
	}

	/// <summary>
	/// Base collection class is used by Data Access tier or Business Object Model - it should not be used by other software tiers. 
	/// Note: this collection is not sorted and does not have a custom indexer.
	/// Use it to initialize BarindingCollection when para-less constructor is not appropriate.
	/// </summary>
	[Serializable] 
	internal class BaseContentElementGroupCollection : BOMCollection<ContentElementGroup>
	{
		internal BaseContentElementGroupCollection(){}
		internal BaseContentElementGroupCollection(IList l) : base(l){}
		internal BaseContentElementGroupCollection(IList l, int maxCapacity) : base (l, maxCapacity){}		
		internal BaseContentElementGroupCollection(IList l, object source, string targetFieldName) : base(l, source, targetFieldName){}
	}
}
