using System;
using System.Collections;
using System.Collections.Generic;

using BrariVan.Utility.Common;
using BrariVan.Utility.Filter;

namespace BrariVan.Core.BOM.Training
{
	/// <summary>
	/// Public bindable wrapper for enrollments, built the same way as the other training
	/// collections.
	/// </summary>
	[Serializable]
	public class CourseEnrollmentCollection : BindingCollection<CourseEnrollment>
	{
		/// <summary>
		/// Create a new collection that is not bound to anything.
		/// </summary>
		public CourseEnrollmentCollection()
		{
		}

		/// <summary>
		/// Create a new collection that is not bound to anything  and initalize it to contain the given list.
		/// </summary>
		/// <param name="l">List of items to initalize to.</param>
		public CourseEnrollmentCollection(IList l)
			: base(new BaseCourseEnrollmentCollection(l))
		{
		}

		/// <summary>
		/// Create a new collection that is not bound to anything and initalize it to contain the given list.
		/// </summary>
		/// <param name="l">List of items to initalize to.</param>
		/// <param name="maxCapacity">Maximum capacity of the collection.</param>
		public CourseEnrollmentCollection(IList l, int maxCapacity)
			: base(new BaseCourseEnrollmentCollection(l, maxCapacity))
		{
		}

		/// <summary>
		/// Create a new collection bound to the given source on the given target field.
		/// </summary>
		/// <param name="l">Initalize the list to this value.</param>
		/// <param name="source">Target source.</param>
		/// <param name="targetFieldName">Target field name.</param>
		public CourseEnrollmentCollection(IList l, object source, string targetFieldName)
			: base(new BaseCourseEnrollmentCollection(l, source, targetFieldName))
		{
		}
	}

	/// <summary>
	/// Internal storage list backing CourseEnrollmentCollection.
	/// </summary>
	[Serializable]
	internal class BaseCourseEnrollmentCollection : BOMCollection<CourseEnrollment>
	{
		internal BaseCourseEnrollmentCollection()
		{
		}

		internal BaseCourseEnrollmentCollection(IList l)
			: base(l)
		{
		}

		internal BaseCourseEnrollmentCollection(IList l, int maxCapacity)
			: base(l, maxCapacity)
		{
		}

		internal BaseCourseEnrollmentCollection(IList l, object source, string targetFieldName)
			: base(l, source, targetFieldName)
		{
		}
	}
}
