using System;
using System.Collections;

namespace BrariVan.Core.BOM.Notification
{
	/// <summary>
	/// Bindable list of templates. The non-default constructors route the given list through an
	/// internal base collection.
	/// </summary>
	[Serializable]
	public class TemplateCollection : BindingCollection<Template>
	{
		/// <remarks>
		/// This constructor is intended only for the NHibernate's usage.
		/// </remarks>
		public TemplateCollection() 
		{}
		
		public TemplateCollection(IList l) : base(new BaseTemplateCollection(l)){}
		public TemplateCollection(IList l, int maxCapacity) : base(new BaseTemplateCollection(l, maxCapacity)){}
		/// <summary>
		/// source and targetFieldName let items link back to their owning object.
		/// </summary>
		public TemplateCollection(IList l, object source, string targetFieldName) : base(new BaseTemplateCollection(l, source, targetFieldName)){}
	}

	/// <summary>
	/// Base collection class is used by Data Access tier or Business Object Model - it should not be used by other software tiers. 
	/// Note: this collection is not sorted and does not have a custom indexer.
	/// Use it to initialize BarindingCollection when para-less constructor is not appropriate.
	/// </summary>
	[Serializable] 
	internal class BaseTemplateCollection : BOMCollection<Template>
	{
		internal BaseTemplateCollection(){}
		internal BaseTemplateCollection(IList l) : base(l){}
		internal BaseTemplateCollection(IList l, int maxCapacity) : base (l, maxCapacity){}		
		internal BaseTemplateCollection(IList l, object source, string targetFieldName) : base(l, source, targetFieldName){}
	}
}
