using System;
using System.Collections;
using System.Collections.Generic;

using BrariVan.Utility.Common;
using BrariVan.Utility.Filter;

namespace BrariVan.Core.BOM.Training
{
	/// <summary>
	/// Public bindable wrapper for full courses, built the same way as the info collection.
	/// </summary>
	[Serializable]
	public class TrainingCourseCollection : BindingCollection<TrainingCourse>
	{
		/// <summary>
		/// Create a new collection that is not bound to anything.
		/// </summary>
		public TrainingCourseCollection()
		{
		}

		/// <summary>
		/// Create a new collection that is not bound to anything  and initalize it to contain the given list.
		/// </summary>
		/// <param name="l">List of items to initalize to.</param>
		public TrainingCourseCollection(IList l)
			: base(new BaseTrainingCourseCollection(l))
		{
		}

		/// <summary>
		/// Create a new collection that is not bound to anything and initalize it to contain the given list.
		/// </summary>
		/// <param name="l">List of items to initalize to.</param>
		/// <param name="maxCapacity">Maximum capacity of the collection.</param>
		public TrainingCourseCollection(IList l, int maxCapacity)
			: base(new BaseTrainingCourseCollection(l, maxCapacity))
		{
		}

		/// <summary>
		/// Create a new collection bound to the given source on the given target field.
		/// </summary>
		/// <param name="l">Initalize the list to this value.</param>
		/// <param name="source">Target source.</param>
		/// <param name="targetFieldName">Target field name.</param>
		public TrainingCourseCollection(IList l, object source, string targetFieldName)
			: base(new BaseTrainingCourseCollection(l, source, targetFieldName))
		{
		}
	}

	/// <summary>
	/// Internal storage list; binding to a source field goes through the base collection.
	/// </summary>
	[Serializable]
	internal class BaseTrainingCourseCollection : BOMCollection<TrainingCourse>
	{
		internal BaseTrainingCourseCollection()
		{
		}

		internal BaseTrainingCourseCollection(IList l)
			: base(l)
		{
		}

		internal BaseTrainingCourseCollection(IList l, int maxCapacity)
			: base(l, maxCapacity)
		{
		}

		internal BaseTrainingCourseCollection(IList l, object source, string targetFieldName)
			: base(l, source, targetFieldName)
		{
		}
	}
}
