using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using NHibernate;
using NHibernate.Mapping;
using BrariVan.Framework.ErrorHandling;
using BrariVan.Utility.Common;
using DevExpress.Xpo;
using BrariVan.Core.DataAccess;

namespace BrariVan.Core.BOM.Administration {
	/// <summary>
	/// Business object implementing a OperatingSchedule entity.
	/// </summary>
	[Serializable]
	[GenerateDAO(false)]
	public class OperatingSchedule : LazyPersistentObject, INotifyPropertyChanged, IEditableObject, IClonableBOMObject, IBOMObjectWithId {
		#region Member Variables
		
		/// <summary>
		/// Holds the edit state behind BeginEdit, CancelEdit and EndEdit; it is built with this
		/// instance in the constructor.
		/// </summary>
		private EditableObjectHelper _editableObjectHelper;
		/// <summary>
		/// Loads the lazy child lists. It finds each list by field name, so renaming _operatingDays
		/// or _scheduledHolidays breaks loading.
		/// </summary>
		private LazyLoaderHelper _helper;

		/// <summary>
		/// The unique identifier of the object.
		/// </summary>
		private int _id;
		private bool _isMasterSchedule;
		private string _name;
		private string _startTime;
		private string _endTime;
		private double _offset;

		/// <summary>
		/// The collection of OperatingDay objects associated with this
		/// OperatingSchedule.
		/// </summary>
		protected IList _operatingDays = new ArrayList();
		/// <summary>
		/// The wrapper around _operatingDays is built on first access and reused after that; Clone
		/// copies this reference in a shallow clone.
		/// </summary>
		protected OperatingDayCollection _operatingDaysCollection;

		/// <summary>
		/// The collection of ScheduledHoliday objects associated with this
		/// OperatingSchedule.
		/// </summary>
		protected IList _scheduledHolidays = new ArrayList();
		protected ScheduledHolidayCollection _scheduledHolidaysCollection;
		#endregion

		#region Constructors and Destructors

		/// <summary>
		/// The default constructor.
		/// </summary>
		public OperatingSchedule() {
			// Both helpers take this instance, so they must be created here, before any property
			// or collection is touched.
			_editableObjectHelper = new EditableObjectHelper(this);
			_helper = new LazyLoaderHelper(this);
		}
		#endregion

		#region Properties

		/// <summary>
		/// The unique identifier of the object.
		/// </summary>
		public virtual int Id {
			get { return _id; }
		}

		/// <summary>
		/// Returns whether or not this OperatingSchedule is the master schedule.
		/// </summary>
		/// <returns>True if the schedule is the master, false otherwise.</returns>
		public virtual bool IsMasterSchedule {
			get { return _isMasterSchedule; }
			set {
				if(!ValueUtility.AreValuesEqual(value, _isMasterSchedule)) {
					_isMasterSchedule = value;
					NotifyPropertyChanged("IsMasterSchedule");
				}
			}
		}

		/// <summary>
		/// Name of the operating schedule.
		/// </summary>
		public virtual string Name {
			get { return _name; }
			set {
				if(!ValueUtility.AreValuesEqual(value, _name)) {
					_name = value;
					NotifyPropertyChanged("Name");
				}
			}
		}

		/// <summary>
		/// The time the OperatingSchedule should start.
		/// </summary>
		public virtual string StartTime {
			get { return _startTime; }
			set {
				if (!ValueUtility.AreValuesEqual(value, _startTime)) {
					_startTime = value;
					NotifyPropertyChanged("StartTime");
				}
			}
		}

		/// <summary>
		/// The time the OperatingSchedule should end.
		/// </summary>
		public virtual string EndTime {
			get { return _endTime; }
			set {
				if (!ValueUtility.AreValuesEqual(value, _endTime)) {
					_endTime = value;
					NotifyPropertyChanged("EndTime");
				}
			}
		}

		/// <summary>
		/// Amount that the schedule will be offset from its start and end dates.
		/// </summary>
		public virtual double Offset {
			get { return _offset; }
			set {
				if(!ValueUtility.AreValuesEqual(value, _offset)) {
					_offset = value;
					NotifyPropertyChanged("Offset");
				}
			}
		}

		/// <summary>
		/// The collection of OperatingDay objects associated with this
		/// OperatingSchedule.
		/// </summary>
		public virtual OperatingDayCollection OperatingDays {
			get {
				// This load runs before the wrapper is built. The wrapper captures the
				// _operatingDays reference when it is created, so it must see the loaded list.
				_helper.LoadCollection("_operatingDays", this);

				if(_operatingDaysCollection == null) {
					// "_schedule" is the field on OperatingDay that points back to its owner.
					// OperatingDay exposes Schedule with no setter, so this name is how the link
					// gets set. Keep it in step with that field's name.
					_operatingDaysCollection = new OperatingDayCollection(
						_operatingDays, this, "_schedule"
					);
				}

				return _operatingDaysCollection;
			}
		}

		/// <summary>
		/// The collection of ScheduledHoliday objects associated with this
		/// OperatingSchedule.
		/// </summary>
		public virtual ScheduledHolidayCollection ScheduledHolidays {
			get {
				// Same order as OperatingDays: load first, then wrap, because the wrapper keeps
				// the list reference it was given.
				_helper.LoadCollection("_scheduledHolidays", this);

				if(_scheduledHolidaysCollection == null) {
					// "_schedule" must match the owner field on ScheduledHoliday, which has no
					// public setter.
					_scheduledHolidaysCollection = new ScheduledHolidayCollection(
						_scheduledHolidays, this, "_schedule"
					);
				}

				return _scheduledHolidaysCollection;
			}
		}
		#endregion

		#region Clone
		public object Clone() { return Clone(true, false); }
		public object Clone(bool deepClone) { return Clone(deepClone, false); }
		/// <summary>
		/// With clearId the copy keeps Id 0, so it compares equal to every other unsaved
		/// OperatingSchedule.
		/// </summary>
		public object Clone(bool deepClone, bool clearId) {
			OperatingSchedule result = new OperatingSchedule();
			if(!clearId) {
				result._id = _id;
			}
			result._isMasterSchedule = _isMasterSchedule;
			result._name = _name;
			result._startTime = _startTime;
			result._endTime = _endTime;
			result._offset = _offset;
			// A shallow clone shares the same lists and wrappers. Adding a day or holiday to one
			// object shows up in the other.
			if(!deepClone) {
				result._operatingDays = _operatingDays;
				result._operatingDaysCollection = _operatingDaysCollection;
				result._scheduledHolidays = _scheduledHolidays;
				result._scheduledHolidaysCollection = _scheduledHolidaysCollection;
			} else {
				// Going through the properties rather than the fields triggers the lazy load, so
				// the children are read before they are cloned.
				if(OperatingDays != null) {
					foreach(OperatingDay child in OperatingDays) {
						result.OperatingDays.Add(
							(OperatingDay) child.Clone(deepClone, clearId)
						);
					}
				}
				if(ScheduledHolidays != null) {
					foreach(ScheduledHoliday child in ScheduledHolidays) {
						result.ScheduledHolidays.Add(
							(ScheduledHoliday) child.Clone(deepClone, clearId)
						);
					}
				}
			}
			return result;
		}
		#endregion

		#region IEditableObject Methods
		public void BeginEdit() {
			_editableObjectHelper.BeginEdit();
		}

		public void CancelEdit() {
			_editableObjectHelper.CancelEdit();
		}

		public void EndEdit() {
			_editableObjectHelper.EndEdit();
		}
		#endregion

		#region INotifyPropertyChanged Code

		/// <summary>
		/// Implements the INotifyPropertyChanged interface for its member variable.
		/// </summary>
		[field: NonSerialized()]
		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Used for raising the INotifyPropertyChanged event.
		/// </summary>
		/// <param name="eventInformation">The event infomation</param>
		private void NotifyPropertyChanged(string eventInformation) {

			if (PropertyChanged != null) {
				PropertyChanged(this, new PropertyChangedEventArgs(eventInformation));
			}
		}
		#endregion

		#region Comparison and Hash Code Methods

		/// <summary>
		/// Return whether the input object is the same object as this one.
		/// </summary>
		/// <param name="obj">The input object</param>
		/// <returns>If the object is null or a type that cannot equal the business rule, it will return false. Otherwise, it will return if the ids are equal.</returns>
		public override bool Equals(object obj) {
			if (obj != null) {
				if(obj is OperatingSchedule) {
					// Equality depends only on Id. Any two unsaved schedules (both Id 0) are
					// equal, which matters for sets and list lookups.
					return Id == ((OperatingSchedule)obj).Id;
				}
			}

			return false;
		}

		/// <summary>
		/// Implements the hash code method for this object.
		/// </summary>
		public override int GetHashCode() {
			// Hashes on Id to stay consistent with Equals.
			return Id.GetHashCode();
		}
		#endregion

		#region ToString Method

		/// <summary>
		/// Returns a string representation of the object.
		/// </summary>
		/// <returns>A string representation that includes the Id of the object.</returns>
		public override string ToString() {
			// The output has only the Id, for example "OperatingSchedule:7". Name is not included.
			return "OperatingSchedule:" + _id;
		}
		#endregion
	}
}
