using System;
using System.Collections;
using BrariVan.Core.BOM.Administration;
using BrariVan.Framework.ErrorHandling;

namespace BrariVan.Core.BOM.HelpDesk
{
	/// <summary>
	/// This class represents technicians collection which belong to one incident
	/// type as specialists (see Incident Types functionality in documentation)
	/// </summary>
	[Serializable]
	public class ConstrainedIncidentTypeTechnicianInfoCollection 
		: TechnicianInfoCollection
	{
		#region Constructors

		public ConstrainedIncidentTypeTechnicianInfoCollection()
		{}

		/// <summary>
		/// Binds the list to one incident type. maxCapacity limits how many technicians it can
		/// hold.
		/// </summary>
		public ConstrainedIncidentTypeTechnicianInfoCollection( 
			WorkOrderType incidentType, IList l, int maxCapacity)
			: base(l, maxCapacity)
		{
			_incidentType = incidentType;
		}

		#endregion

		/// <summary>
		/// Clears the incident type's specialist together with the items, so the two stay in step.
		/// </summary>
		public new void Clear()
		{
			_incidentType._specialist = null;
			_bomCollection.Clear();
		}

		/// <summary>
		/// With maxCapacity 1 and one item already held, Add throws. A capacity of zero or less
		/// means no limit.
		/// </summary>
		public new void Add(TechnicianInfo item)
		{
			if (_bomCollection._maxCapacity > 0 && 
				Count == _bomCollection._maxCapacity)
				throw new CollectionCapacityExceededException((ErrorCode)BOMErrorCode.CollectionCapacityExceededError);

			if (item == null)
				throw new NullReferenceException();

			// The specialist is set to the name of the technician added last.
			_incidentType._specialist = item.Name;
			_bomCollection.Add(item);
		}

		/// <summary>
		/// Clears the specialist and returns true when the item was present.
		/// </summary>
		public new bool Remove(TechnicianInfo item)
		{
			if (!_bomCollection.Remove(item))
				return false;
			_incidentType._specialist = null;
			return true;
		}

		// Privates.
		private WorkOrderType _incidentType;
	}
}
