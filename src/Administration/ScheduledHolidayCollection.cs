using System;
using System.Collections;
using System.Collections.Generic;

namespace BrariVan.Core.BOM.Administration {
	#region Main Class

	/// <summary>
	/// Implements a collection class to store ScheduledHoliday objects.
	/// </summary>
	[Serializable]
	public class ScheduledHolidayCollection : BindingCollection<ScheduledHoliday> {
		#region Constructors

		/// <summary>
		/// The default constructor.
		/// </summary>
		public ScheduledHolidayCollection() : base() {
		}

		/// <summary>
		/// Creates an instance of the collection using
		/// the specified IList.
		/// </summary>
		/// <param name="l">The IList object to use</param>
		public ScheduledHolidayCollection(IList l) : base(new BaseScheduledHolidayCollection(l)) {
		}

		/// <summary>
		/// Creates an instance of the collection using the
		/// specified list and maximum size.
		/// </summary>
		/// <param name="l">The IList object to use</param>
		/// <param name="maxCapacity">The maximum size</param>
		public ScheduledHolidayCollection(IList l, int maxCapacity) : base(new BaseScheduledHolidayCollection(l, maxCapacity)) {
		}

		/// <summary>
		/// Creates an instance of the collection using
		/// the specified IList and assigns a source object and
		/// target field to use to link the collection to its owner,
		/// if any.
		/// </summary>
		/// <param name="l">The IList object to use</param>
		/// <param name="source">The owner of the collection</param>
		/// <param name="targetFieldName">The field in the collection which
		/// refers to its source/owner</param>
		public ScheduledHolidayCollection(IList l, object source, string targetFieldName) : base(new BaseScheduledHolidayCollection(l, source, targetFieldName)) {
		}
		#endregion
	}

	#endregion

	#region Base Class

	/// <summary>
	/// Implements the base collection class to store ScheduledHoliday objects.
	/// </summary>
	[Serializable]
	internal class BaseScheduledHolidayCollection : BOMCollection<ScheduledHoliday> {
		#region Constructors

		/// <summary>
		/// The default constructor.
		/// </summary>
		internal BaseScheduledHolidayCollection() : base() {
		}

		/// <summary>
		/// Creates an instance of the collection using
		/// the specified IList.
		/// </summary>
		/// <param name="l">The IList object to use</param>
		internal BaseScheduledHolidayCollection(IList l) : base(l) {
		}

		/// <summary>
		/// Creates an instance of the collection using the
		/// specified list and maximum size.
		/// </summary>
		/// <param name="l">The IList object to use</param>
		/// <param name="maxCapacity">The maximum size</param>
		internal BaseScheduledHolidayCollection(IList l, int maxCapacity) : base(l, maxCapacity) {
		}

		/// <summary>
		/// Creates an instance of the collection using
		/// the specified IList and assigns a source object and
		/// target field to use to link the collection to its owner,
		/// if any.
		/// </summary>
		/// <param name="l">The IList object to use</param>
		/// <param name="source">The owner of the collection</param>
		/// <param name="targetFieldName">The field in the collection which
		/// refers to its source/owner</param>
		internal BaseScheduledHolidayCollection(IList l, object source, string targetFieldName) :
			base(l, source, targetFieldName) {
		}
		#endregion
	}

	#endregion
}
