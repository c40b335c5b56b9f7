/*
 * Declares the collection types for TaskBrowseView rows: an internal BaseTaskBrowseViewCollection
 * over BOMCollection, and a public, bindable TaskBrowseViewCollection. Each list-taking
 * constructor of the public class wraps the list in a new inner collection and passes that to
 * BindingCollection. The parameterless constructor relies on the base default.
 */
namespace BrariVan.Core.BOM.View
{
	#region Using Directives
	using System;
	using System.Collections;
	using System.Diagnostics.CodeAnalysis;

	using NHibernate;
	using NHibernate.Criterion;
	using BrariVan.Utility.Common;
	using BrariVan.Core.BOM;

	using Iesi.Collections.Generic;
	#endregion

	/// <summary>
	/// Summary description for BaseTaskBrowseViewCollection.
	/// </summary>
	[Serializable]
	internal class BaseTaskBrowseViewCollection : BOMCollection<TaskBrowseView>
	{
		#region Constructors
		internal BaseTaskBrowseViewCollection() : base()
		{
		}

		internal BaseTaskBrowseViewCollection(IList l) : base(l)
		{
		}

		internal BaseTaskBrowseViewCollection(IList l, int maxCapacity) : base(l, maxCapacity)
		{
		}

		internal BaseTaskBrowseViewCollection(IList l, object source, string targetFieldName) : 
			base(l, source, targetFieldName)
		{
		}
		#endregion
	}

	[Serializable]
	public class TaskBrowseViewCollection : BindingCollection<TaskBrowseView>
	{
		#region Constructors
		public TaskBrowseViewCollection() : base()
		{
		}

		public TaskBrowseViewCollection(IList l) : 
			base(new BaseTaskBrowseViewCollection(l))
		{
		}

		public TaskBrowseViewCollection(IList l, int maxCapacity) : 
			base(new BaseTaskBrowseViewCollection(l, maxCapacity))
		{
		}

		/// <summary>
		/// The source object and target field name go to the inner collection, not to
		/// BindingCollection itself.
		/// </summary>
		public TaskBrowseViewCollection(IList l, object source, string targetFieldName) :
			base(new BaseTaskBrowseViewCollection(l, source, targetFieldName))
		{
		}
		#endregion
	}
}
