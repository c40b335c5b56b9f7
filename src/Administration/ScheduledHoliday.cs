using System;
using System.ComponentModel;
using NHibernate;
using NHibernate.Mapping;
using BrariVan.Framework.ErrorHandling;
using BrariVan.Utility.Common;
using DevExpress.Xpo;
using BrariVan.Core.DataAccess;

namespace BrariVan.Core.BOM.Administration {
	/// <summary>
	/// Business object implementing a ScheduledHoliday entity.
	/// </summary>
	[Serializable]
	[GenerateDAO(false)]
	public class ScheduledHoliday : INotifyPropertyChanged, IEditableObject, IClonableBOMObject, IBOMObjectWithId {
		#region Member Variables
		
		/// <summary>
		/// Backs the IEditableObject methods below.
		/// </summary>
		private EditableObjectHelper _editableObjectHelper;

		/// <summary>
		/// The unique identifier of the object.
		/// </summary>
		private int _id;
		/// <summary>
		/// Set only through the owning collection, by the field name "_schedule". There is no
		/// setter on Schedule.
		/// </summary>
		private OperatingSchedule _schedule;
		private DateTime _holidayDate;
		private string _description;
		#endregion

		#region Constructors and Destructors

		/// <summary>
		/// The default constructor.
		/// </summary>
		public ScheduledHoliday() {
			_editableObjectHelper = new EditableObjectHelper(this);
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
		/// The date that this ScheduledHoliday occurs on.
		/// </summary>
		public virtual DateTime HolidayDate {
			get { return _holidayDate; }
			set {
				// DateTime equality includes the time of day, so the same date at a different time
				// counts as a change.
				if(!ValueUtility.AreValuesEqual(value, _holidayDate)) {
					_holidayDate = value;
					NotifyPropertyChanged("HolidayDate");
				}
			}
		}

		/// <summary>
		/// A description for the holiday, mostly used for administration purposes.
		/// </summary>
		public virtual string Description {
			get { return _description; }
			set {
				if(!ValueUtility.AreValuesEqual(value, _description)) {
					_description = value;
					NotifyPropertyChanged("Description");
				}
			}
		}

		/// <summary>
		/// The OperatingSchedule that owns this ScheduledHoliday.
		/// </summary>
		public virtual OperatingSchedule Schedule {
			get { return _schedule; }
		}
		#endregion

		#region Clone
		public object Clone() { return Clone(true, false); }
		public object Clone(bool deepClone) { return Clone(deepClone, false); }
		/// <summary>
		/// The copy shares the owning schedule reference. deepClone has no effect here because
		/// there are no children.
		/// </summary>
		public object Clone(bool deepClone, bool clearId) {
			ScheduledHoliday result = new ScheduledHoliday();
			if(!clearId) {
				result._id = _id;
			}
			result._schedule = _schedule;
			result._holidayDate = _holidayDate;
			result._description = _description;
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
		/// <returns>If the object is null or a type that cannot equal the business rule, it will return false. Unsaved objects (Id 0) equal only themselves. Otherwise, it will return if the ids are equal.</returns>
		public override bool Equals(object obj) {
			if (obj != null) {
				if(obj is ScheduledHoliday) {
					// Compares by Id. Unsaved holidays (Id 0) are equal only to themselves.
					if(Id == 0 || ((ScheduledHoliday)obj).Id == 0) {
						return ReferenceEquals(this, obj);
					}
					return Id == ((ScheduledHoliday)obj).Id;
				}
			}

			return false;
		}

		/// <summary>
		/// Implements the hash code method for this object.
		/// </summary>
		public override int GetHashCode() {
			// Must agree with Equals, so it uses Id alone.
			return Id.GetHashCode();
		}
		#endregion

		#region ToString Method

		/// <summary>
		/// Returns a string representation of the object.
		/// </summary>
		/// <returns>A string representation that includes the Id of the object.</returns>
		public override string ToString() {
			return "ScheduledHoliday:" + _id;
		}
		#endregion
	}
}
