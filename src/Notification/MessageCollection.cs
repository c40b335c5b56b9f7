using System;
using System.Collections;

namespace BrariVan.Core.BOM.Notification
{
	/// <summary>
	/// Bindable list of messages. The non-default constructors wrap an internal base collection.
	/// </summary>
	[Serializable]
	public class MessageCollection : BindingCollection<Message>
	{
		/// <remarks>
		/// This constructor is intended only for the NHibernate's usage.
		/// </remarks>
		public MessageCollection() 
		{}
		
		public MessageCollection(IList l) : base(new BaseMessageCollection(l)){}
		public MessageCollection(IList l, int maxCapacity) : base(new BaseMessageCollection(l, maxCapacity)){}
		/// <summary>
		/// source and targetFieldName let each message be linked to its owner.
		/// </summary>
		public MessageCollection(IList l, object source, string targetFieldName) : base(new BaseMessageCollection(l, source, targetFieldName)){}
	}

	/// <summary>
	/// Base collection class is used by Data Access tier or Business Object Model - it should not be used by other software tiers. 
	/// Note: this collection is not sorted and does not have a custom indexer.
	/// Use it to initialize BarindingCollection when para-less constructor is not appropriate.
	/// </summary>
	[Serializable] 
	internal class BaseMessageCollection : BOMCollection<Message>
	{
		internal BaseMessageCollection(){}
		internal BaseMessageCollection(IList l) : base(l){}
		internal BaseMessageCollection(IList l, int maxCapacity) : base (l, maxCapacity){}		
		internal BaseMessageCollection(IList l, object source, string targetFieldName) : base(l, source, targetFieldName){}
	}
}
