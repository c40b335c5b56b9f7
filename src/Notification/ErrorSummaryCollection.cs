using System;
using System.Collections;

namespace BrariVan.Core.BOM.Notification
{
	/// <summary>
	/// Bindable list of error summaries. The non-default constructors wrap an internal base
	/// collection.
	/// </summary>
	[Serializable]
	public class ErrorSummaryCollection : BindingCollection<ErrorSummary>
	{
		/// <remarks>
		/// This constructor is intended only for the NHibernate's usage.
		/// </remarks>
		public ErrorSummaryCollection() 
		{}
		
		public ErrorSummaryCollection(IList l) : base(new BaseErrorSummaryCollection(l)){}
		public ErrorSummaryCollection(IList l, int maxCapacity) : base(new BaseErrorSummaryCollection(l, maxCapacity)){}
		/// <summary>
		/// source and targetFieldName let each summary point back to its owner. Message passes
		/// "_message" for this.
		/// </summary>
		public ErrorSummaryCollection(IList l, object source, string targetFieldName) : base(new BaseErrorSummaryCollection(l, source, targetFieldName)){}
	}

	/// <summary>
	/// Base collection class is used by Data Access tier or Business Object Model - it should not be used by other software tiers. 
	/// Note: this collection is not sorted and does not have a custom indexer.
	/// Use it to initialize BarindingCollection when para-less constructor is not appropriate.
	/// </summary>
	[Serializable] 
	internal class BaseErrorSummaryCollection : BOMCollection<ErrorSummary>
	{
		internal BaseErrorSummaryCollection(){}
		internal BaseErrorSummaryCollection(IList l) : base(l){}
		internal BaseErrorSummaryCollection(IList l, int maxCapacity) : base (l, maxCapacity){}		
		internal BaseErrorSummaryCollection(IList l, object source, string targetFieldName) : base(l, source, targetFieldName){}
	}
}
