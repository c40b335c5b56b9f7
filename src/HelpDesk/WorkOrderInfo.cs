namespace BrariVan.Core.BOM.HelpDesk
{
	#region using directives

	using System;
	using System.ComponentModel;

	using BrariVan.Utility.Common;

	#endregion using directives

	/// <summary>
	/// WorkOrderInfo
	/// </summary>
	[Serializable]
	public class WorkOrderInfo : IBOMInfoObjectWithId, IBOMInfoObject, IIdentifiable<int>, IComboBoxObject, IClonableBOMObject
	{
		/// <summary>
		/// Fields are protected so that subclass Clone overrides can copy them directly without
		/// raising notifications.
		/// </summary>
		protected int _id;
		protected int? _identifier;
		protected string _summary;
		protected string _lockedBy;
		protected WorkOrderStatus _status;

		/// <summary>
		/// Raised when a property value changes
		/// </summary>
		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Default constructor
		/// </summary>
		public WorkOrderInfo()
		{
		}

		/// <summary>
		/// Summary constructor
		/// </summary>
		/// <param name="summary">Summary</param>
		public WorkOrderInfo(string summary)
		{
			_summary = summary;
		}

		/// <summary>
		/// The Primary Key of the WorkOrder
		/// </summary>
		public virtual int Id
		{
			get { return _id; }
		}

		/// <summary>
		/// The incident identifier assigned to the WorkOrder; falls back to the Primary Key when unset
		/// </summary>
		public virtual int? Identifier
		{
			// When no identifier is set, or it is 0, the Primary Key is cached into _identifier
			// and returned. For example, _id 42 with _identifier null reads back as 42 from then
			// on.
			get
			{
				if (!_identifier.HasValue || _identifier.Value == 0)
				{
					_identifier = _id;
				}

				return _identifier;
			}
		}

		/// <summary>
		/// The Summary of the WorkOrder
		/// </summary>
		public virtual string Summary
		{
			get { return _summary; }
			set
			{
				if (!ValueUtility.AreValuesEqual(value, _summary))
				{
					_summary = value;
					NotifyPropertyChanged("Summary");
				}
			}
		}

		/// <summary>
		/// The LockedBy Identifier of the WorkOrder
		/// </summary>
		public virtual string LockedBy
		{
			get { return _lockedBy; }
			set
			{
				if (!ValueUtility.AreValuesEqual(value, _lockedBy))
				{
					_lockedBy = value;
					NotifyPropertyChanged("LockedBy");
				}
			}
		}

		/// <summary>
		/// The Status of the WorkOrder
		/// </summary>
		public virtual WorkOrderStatus Status
		{
			get { return _status; }
			set
			{
				if (!ValueUtility.AreValuesEqual(value, _status))
				{
					_status = value;
					NotifyPropertyChanged("Status");
				}
			}
		}

		/// <summary>
		/// Return a string represenation of this WorkOrderInfo
		/// </summary>
		/// <returns>A string</returns>
		public override string ToString()
		{
			return "WorkOrderInfo:" + Id.ToString();
		}

		/// <summary>
		/// Only handlers attached to this class's own PropertyChanged event are notified.
		/// Subclasses that declare a new event of the same name pass these calls on to it.
		/// </summary>
		private void NotifyPropertyChanged(string eventInformation)
		{
			if (PropertyChanged != null)
			{
				PropertyChanged(this, new PropertyChangedEventArgs(eventInformation));
			}
		}

		/// <summary>
		/// Clone this WorkOrderInfo
		/// </summary>
		/// <returns>A clone of this WorkOrderInfo</returns>
		public object Clone()
		{
			// The parameterless overload is a deep clone that keeps the Id. This class holds no
			// collections, so deep and shallow clones are the same.
			return Clone(true);
		}

		/// <summary>
		/// Clone this WorkOrderInfo
		/// </summary>
		/// <returns>A clone of this WorkOrderInfo</returns>
		public object Clone(bool deepClone)
		{
			return Clone(deepClone, false);
		}

		/// <summary>
		/// Clone this WorkOrderInfo
		/// </summary>
		/// <param name="deepClone">Clone composition and aggregation via a shallow reference or deep copy</param>
		/// <param name="clearId">Whether the Primary Key is left unset on the clone</param>
		/// <returns>A clone of this WorkOrderInfo</returns>
		public virtual object Clone(bool deepClone, bool clearId)
		{
			WorkOrderInfo workOrderInfoClone = new WorkOrderInfo();

			if (!clearId)
			{
				workOrderInfoClone._id = _id;
			}
			// The identifier is copied as stored, so a fallback already cached from the Id is kept
			// even when clearId drops the Id.
			workOrderInfoClone._identifier = _identifier;
			workOrderInfoClone._status = _status;
			workOrderInfoClone._summary = _summary;
			workOrderInfoClone._lockedBy = _lockedBy;

			return workOrderInfoClone;
		}
	}
}
