using System;
using System.Collections;
using System.Collections.Generic;
using BrariVan.Core.BOM.HelpDesk;
using BrariVan.Core.DataAccess;


namespace BrariVan.Core.BOM.HelpDesk
{
	/// <summary>
	/// Represents a strongly typed collection of <see cref="WorkOrderAssetInfo"/> objects.
	/// </summary>
	[Serializable]
	public class WorkOrderAssetInfoCollection : BindingCollection<WorkOrderAssetInfo>
	{
		#region Constructors
		
		/// <summary>
		/// Creates a new, empty instance of the WorkOrderAssetInfoCollection class.
		/// </summary>
		public WorkOrderAssetInfoCollection() { }
		
		/// <summary>
		/// Creates a new instance of WorkOrderAssetInfoCollection class with the specified <see cref="IList"/>.
		/// </summary>
		/// <param name="l">The System.Collections.IList whose values are to be used to populate the WorkOrderAssetInfoCollection.</param>
		public WorkOrderAssetInfoCollection(IList l) : base(new BaseWorkOrderAssetInfoCollection(l)) { }
		
		/// <summary>
		/// Initializes a new instance of the WorkOrderAssetInfoCollection class
		/// that is empty and has the specified maximum capacity.
		/// </summary>
		/// <param name="l">The System.Collections.IList whose values are to be used to populate the WorkOrderAssetInfoCollection.</param>
		/// <param name="maxCapacity">The maximum number of items that the BaseWorkOrderAssetInfoCollection can contain.  If this value is 0, the BaseWorkOrderAssetInfoCollection can contain an unlimited number of items.  If this value is >0, the BaseWorkOrderAssetInfoCollection can contain at most this many items.</param>
		public WorkOrderAssetInfoCollection(IList l, int maxCapacity) : base(new BaseWorkOrderAssetInfoCollection(l, maxCapacity)) { }

		/// <summary>
		/// Initializes a new instance of the WorkOrderAssetInfoCollection class with the given System.Collections.IList
		/// and configures it to use the given System.Object as the source system of record for the collection,
		/// and update the given target field on the source system of record to be this collection.
		/// </summary>
		/// <param name="l">The System.Collections.IList whose values are to be used to populate the WorkOrderAssetInfoCollection.</param>
		/// <param name="source">The System.Object to be used as the source system of record for the collection.</param>
		/// <param name="targetFieldName">The System.String representing the name of the field on the source system of record to be updated with this collection.</param>
		public WorkOrderAssetInfoCollection(IList l, object source, string targetFieldName) : base(new BaseWorkOrderAssetInfoCollection(l, source, targetFieldName)) { }

		#endregion
	}

	/// <summary>
	/// Represents a strongly typed collection of <see cref="WorkOrderAssetInfo"/> objects.
	/// </summary>
	[Serializable]
	internal class BaseWorkOrderAssetInfoCollection : BOMCollection<WorkOrderAssetInfo>
	{
		#region Constructors
		
		/// <summary>
		/// Creates a new, empty instance of the BaseWorkOrderAssetInfoCollection class.
		/// </summary>
		internal BaseWorkOrderAssetInfoCollection() { }
		
		/// <summary>
		/// Creates a new instance of BaseWorkOrderAssetInfoCollection class with the specified <see cref="IList"/>.
		/// </summary>
		/// <param name="l">The System.Collections.IList whose values are to be used to populate the BaseWorkOrderAssetInfoCollection.</param>
		internal BaseWorkOrderAssetInfoCollection(IList l) : base(l) { }
		
		/// <summary>
		/// Initializes a new instance of the BaseWorkOrderAssetInfoCollection class
		/// that is empty and has the specified maximum capacity.
		/// </summary>
		/// <param name="l">The System.Collections.IList whose values are to be used to populate the BaseWorkOrderAssetInfoCollection.</param>
		/// <param name="maxCapacity">The maximum number of items that the BaseWorkOrderAssetInfoCollection can contain.  If this value is 0, the BaseWorkOrderAssetInfoCollection can contain an unlimited number of items.  If this value is >0, the BaseWorkOrderAssetInfoCollection can contain at most this many items.</param>
		internal BaseWorkOrderAssetInfoCollection(IList l, int maxCapacity) : base(l, maxCapacity) { }

		/// <summary>
		/// Initializes a new instance of the BaseWorkOrderAssetInfoCollection class with the given System.Collections.IList
		/// and configures it to use the given System.Object as the source system of record for the collection,
		/// and update the given target field on the source system of record to be this collection.
		/// </summary>
		/// <param name="l">The System.Collections.IList whose values are to be used to populate the BaseWorkOrderAssetInfoCollection.</param>
		/// <param name="source">The System.Object to be used as the source system of record for the collection.</param>
		/// <param name="targetFieldName">The System.String representing the name of the field on the source system of record to be updated with this collection.</param>
		internal BaseWorkOrderAssetInfoCollection(IList l, object source, string targetFieldName) : base(l, source, targetFieldName) { }

		#endregion
	}
}
