using System;
using System.Collections;

namespace BrariVan.Core.BOM.Notification
{
	/// <summary>
	/// Bindable list of notification references. The non-default constructors wrap an internal base
	/// collection over the given list.
	/// </summary>
	[Serializable]
	public class NotificationReferenceCollection : BindingCollection<NotificationReference>
	{
		/// <remarks>
		/// This constructor is intended only for the NHibernate's usage.
		/// </remarks>
		public NotificationReferenceCollection() 
		{}
		
		public NotificationReferenceCollection(IList l) : base(new BaseNotificationReferenceCollection(l)){}
		public NotificationReferenceCollection(IList l, int maxCapacity) : base(new BaseNotificationReferenceCollection(l, maxCapacity)){}
		/// <summary>
		/// source and targetFieldName name the owner and the field on each item that links back to
		/// it.
		/// </summary>
		public NotificationReferenceCollection(IList l, object source, string targetFieldName) : base(new BaseNotificationReferenceCollection(l, source, targetFieldName)){}
	}

	/// <summary>
	/// Base collection class is used by Data Access tier or Business Object Model - it should not be used by other software tiers. 
	/// Note: this collection is not sorted and does not have a custom indexer.
	/// Use it to initialize BarindingCollection when para-less constructor is not appropriate.
	/// </summary>
	[Serializable] 
	internal class BaseNotificationReferenceCollection : BOMCollection<NotificationReference>
	{
		internal BaseNotificationReferenceCollection(){}
		internal BaseNotificationReferenceCollection(IList l) : base(l){}
		internal BaseNotificationReferenceCollection(IList l, int maxCapacity) : base (l, maxCapacity){}		
		internal BaseNotificationReferenceCollection(IList l, object source, string targetFieldName) : base(l, source, targetFieldName){}
	}
}
