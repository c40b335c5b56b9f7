using System;
using System.Collections;
using System.Collections.Generic;
using BrariVan.Core.BOM.HelpDesk;
using BrariVan.Core.DataAccess;

namespace BrariVan.Core.BOM.HelpDesk
{
	/// <summary>
	/// Represents a strongly typed collection of <see cref="WorkOrderEvent"/> objects.
	/// </summary>
	[Serializable]
	public class WorkOrderEventCollection : BindingCollection<WorkOrderEvent>
	{
		#region Constructors
		
		/// <summary>
		/// Creates a new, empty instance of the WorkOrderEventCollection class.
		/// </summary>
		public WorkOrderEventCollection() { }
		
		/// <summary>
		/// Creates a new instance of WorkOrderEventCollection class with the specified <see cref="IList"/>.
		/// </summary>
		/// <param name="l">The System.Collections.IList whose values are to be used to populate the WorkOrderEventCollection.</param>
		public WorkOrderEventCollection(IList l) : base(new BaseWorkOrderEventCollection(l)) { }
		
		/// <summary>
		/// Initializes a new instance of the WorkOrderEventCollection class
		/// that is empty and has the specified maximum capacity.
		/// </summary>
		/// <param name="l">The System.Collections.IList whose values are to be used to populate the WorkOrderEventCollection.</param>
		/// <param name="maxCapacity">The maximum number of items that the BaseWorkOrderEventCollection can contain.  If this value is 0, the BaseWorkOrderEventCollection can contain an unlimited number of items.  If this value is >0, the BaseWorkOrderEventCollection can contain at most this many items.</param>
		public WorkOrderEventCollection(IList l, int maxCapacity) : base(new BaseWorkOrderEventCollection(l, maxCapacity)) { }

		/// <summary>
		/// Initializes a new instance of the WorkOrderEventCollection class with the given System.Collections.IList
		/// and configures it to use the given System.Object as the source system of record for the collection,
		/// and update the given target field on the source system of record to be this collection.
		/// </summary>
		/// <param name="l">The System.Collections.IList whose values are to be used to populate the WorkOrderEventCollection.</param>
		/// <param name="source">The System.Object to be used as the source system of record for the collection.</param>
		/// <param name="targetFieldName">The System.String representing the name of the field on the source system of record to be updated with this collection.</param>
		public WorkOrderEventCollection(IList l, object source, string targetFieldName) : base(new BaseWorkOrderEventCollection(l, source, targetFieldName)) { }

		#endregion
	}
}
