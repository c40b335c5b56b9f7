using System;
using System.Collections;
using System.Collections.Generic;

using BrariVan.Utility.Common;
using BrariVan.Utility.Filter;

namespace BrariVan.Core.BOM.Training
{
	/// <summary>
	/// Public bindable wrapper for enrollment lookup values; each constructor except the empty one
	/// wraps the internal list below.
	/// </summary>
	[Serializable]
	public class CourseEnrollmentInfoCollection : BindingCollection<CourseEnrollmentInfo>
	{
		/// <summary>
		/// Create a new collection that is not bound to anything.
		/// </summary>
		public CourseEnrollmentInfoCollection()
		{
		}

		/// <summary>
		/// Create a new collection that is not bound to anything  and initalize it to contain the given list.
		/// </summary>
		/// <param name="l">List of items to initalize to.</param>
		public CourseEnrollmentInfoCollection(IList l)
			: base(new BaseCourseEnrollmentInfoCollection(l))
		{
		}

		/// <summary>
		/// Create a new collection that is not bound to anything and initalize it to contain the given list.
		/// </summary>
		/// <param name="l">List of items to initalize to.</param>
		/// <param name="maxCapacity">Maximum capacity of the collection.</param>
		public CourseEnrollmentInfoCollection(IList l, int maxCapacity)
			: base(new BaseCourseEnrollmentInfoCollection(l, maxCapacity))
		{
		}

		/// <summary>
		/// Create a new collection bound to the given source on the given target field.
		/// </summary>
		/// <param name="l">Initalize the list to this value.</param>
		/// <param name="source">Target source.</param>
		/// <param name="targetFieldName">Target field name.</param>
		public CourseEnrollmentInfoCollection(IList l, object source, string targetFieldName)
			: base(new BaseCourseEnrollmentInfoCollection(l, source, targetFieldName))
		{
		}
	}

	/// <summary>
	/// Internal storage list; the capacity and binding overloads pass their arguments straight to
	/// the base collection.
	/// </summary>
	[Serializable]
	internal class BaseCourseEnrollmentInfoCollection : BOMCollection<CourseEnrollmentInfo>
	{
		internal BaseCourseEnrollmentInfoCollection()
		{
		}

		internal BaseCourseEnrollmentInfoCollection(IList l)
			: base(l)
		{
		}

		internal BaseCourseEnrollmentInfoCollection(IList l, int maxCapacity)
			: base(l, maxCapacity)
		{
		}

		internal BaseCourseEnrollmentInfoCollection(IList l, object source, string targetFieldName)
			: base(l, source, targetFieldName)
		{
		}
	}
}
