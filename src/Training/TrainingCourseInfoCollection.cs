using System;
using System.Collections;
using System.Collections.Generic;

using BrariVan.Utility.Common;
using BrariVan.Utility.Filter;

namespace BrariVan.Core.BOM.Training
{
	/// <summary>
	/// Public bindable wrapper; each constructor except the empty one wraps the internal list type
	/// below.
	/// </summary>
	[Serializable]
	public class TrainingCourseInfoCollection : BindingCollection<TrainingCourseInfo>
	{
		/// <summary>
		/// Create a new collection that is not bound to anything.
		/// </summary>
		public TrainingCourseInfoCollection()
		{
		}

		/// <summary>
		/// Create a new collection that is not bound to anything  and initalize it to contain the given list.
		/// </summary>
		/// <param name="l">List of items to initalize to.</param>
		public TrainingCourseInfoCollection(IList l)
			: base(new BaseTrainingCourseInfoCollection(l))
		{
		}

		/// <summary>
		/// Create a new collection that is not bound to anything and initalize it to contain the given list.
		/// </summary>
		/// <param name="l">List of items to initalize to.</param>
		/// <param name="maxCapacity">Maximum capacity of the collection.</param>
		public TrainingCourseInfoCollection(IList l, int maxCapacity)
			: base(new BaseTrainingCourseInfoCollection(l, maxCapacity))
		{
		}

		/// <summary>
		/// Create a new collection bound to the given source on the given target field.
		/// </summary>
		/// <param name="l">Initalize the list to this value.</param>
		/// <param name="source">Target source.</param>
		/// <param name="targetFieldName">Target field name.</param>
		public TrainingCourseInfoCollection(IList l, object source, string targetFieldName)
			: base(new BaseTrainingCourseInfoCollection(l, source, targetFieldName))
		{
		}
	}

	/// <summary>
	/// Internal storage list; the (l, source, targetFieldName) overload ties the contents to a
	/// field on an owning object.
	/// </summary>
	[Serializable]
	internal class BaseTrainingCourseInfoCollection : BOMCollection<TrainingCourseInfo>
	{
		internal BaseTrainingCourseInfoCollection()
		{
		}

		internal BaseTrainingCourseInfoCollection(IList l)
			: base(l)
		{
		}

		internal BaseTrainingCourseInfoCollection(IList l, int maxCapacity)
			: base(l, maxCapacity)
		{
		}

		internal BaseTrainingCourseInfoCollection(IList l, object source, string targetFieldName)
			: base(l, source, targetFieldName)
		{
		}
	}
}
