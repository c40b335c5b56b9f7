using System;
using BrariVan.Core.DataAccess;
using BrariVan.Utility.Common;

namespace BrariVan.Core.BOM.HelpDesk
{
	[Serializable]
	public class WorkOrderEvent
	{
		private WorkOrderLifecycleState _parent;
		private int _id;
		private WorkOrderEventType _type;
		private DateTime _dateTime;

		public int Id { get { return _id; } }

		public WorkOrderLifecycleState Parent { get { return _parent; } }

		public WorkOrderEventType Type
		{
			get { return _type; }
			set { _type = value; }
		}

		public DateTime DateTime
		{
			// The value is kept in stored form and converted to local time on each read.
			get { return _dateTime.ToLocalTime(); }
			set
			{
				// The incoming value is compared with the local-time form the getter returns, so a
				// value that converts to the same stored time is not rewritten.
				if (!ValueUtility.AreValuesEqual(value, DateTime))
				{
					using (DataAccess.DataAccess da = DataAccessFactory.GetInstance())
					{
						_dateTime = da.ToStoredDateTime(value);
					}
				}
			}
		}

		public WorkOrderEvent() { }

		public WorkOrderEvent(WorkOrderEventType type, DateTime dateTime)
		{
			_type = type;

			// Converts to the stored form through a short-lived DataAccess instance, just as the
			// DateTime setter does.
			using (DataAccess.DataAccess da = DataAccessFactory.GetInstance())
			{
				_dateTime = da.ToStoredDateTime(dateTime);
			}
		}
	}
}
