using System;
using System.Collections;

namespace BrariVan.Core.BOM.Notification
{
	/// <summary>
	/// Bindable list of sender addresses. Message uses it to hold its single FromAddress.
	/// </summary>
	[Serializable]
	public class FromAddressCollection : BindingCollection<FromAddress>
	{
		/// <remarks>
		/// This constructor is intended only for the NHibernate's usage.
		/// </remarks>
		public FromAddressCollection() 
		{}
		
		public FromAddressCollection(IList l) : base(new BaseFromAddressCollection(l)){}
		public FromAddressCollection(IList l, int maxCapacity) : base(new BaseFromAddressCollection(l, maxCapacity)){}
		/// <summary>
		/// Message passes itself with "_message" so each address is tied back to it.
		/// </summary>
		public FromAddressCollection(IList l, object source, string targetFieldName) : base(new BaseFromAddressCollection(l, source, targetFieldName)){}
	}

	/// <summary>
	/// Base collection class is used by Data Access tier or Business Object Model - it should not be used by other software tiers. 
	/// Note: this collection is not sorted and does not have a custom indexer.
	/// Use it to initialize BarindingCollection when para-less constructor is not appropriate.
	/// </summary>
	[Serializable] 
	internal class BaseFromAddressCollection : BOMCollection<FromAddress>
	{
		internal BaseFromAddressCollection(){}
		internal BaseFromAddressCollection(IList l) : base(l){}
		internal BaseFromAddressCollection(IList l, int maxCapacity) : base (l, maxCapacity){}		
		internal BaseFromAddressCollection(IList l, object source, string targetFieldName) : base(l, source, targetFieldName){}
	}
}
