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
	/// Business object implementing a OperatingDay entity.
	/// </summary>
	[Serializable]
	[GenerateDAO(false)]
	public class OperatingDay : INotifyPropertyChanged, IEditableObject, IClonableBOMObject, IBOMObjectWithId {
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
		private OperatingDayOfWeek _dayOfWeek;
		private bool _isOperatingDay;
		#endregion

		#region Constructors and Destructors

		/// <summary>
		/// The default constructor.
		/// </summary>
		public OperatingDay() {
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
		/// Day of the week this OperatingDay represents.
		/// </summary>
		public virtual OperatingDayOfWeek DayOfWeek {
			// OperatingDayOfWeek is the project's own type, not System.DayOfWeek.
			get { return _dayOfWeek; }
			set {
				// Change notification is raised only when the value actually differs, so setting
				// the same day again fires nothing.
				if(!ValueUtility.AreValuesEqual(value, _dayOfWeek)) {
					_dayOfWeek = value;
					NotifyPropertyChanged("DayOfWeek");
				}
			}
		}

		/// <summary>
		/// Whether or not this OperatingDay is an operating day.
		/// </summary>
		public virtual bool IsOperatingDay {
			get { return _isOperatingDay; }
			set {
				if(!ValueUtility.AreValuesEqual(value, _isOperatingDay)) {
					_isOperatingDay = value;
					NotifyPropertyChanged("IsOperatingDay");
				}
			}
		}

		/// <summary>
		/// The OperatingSchedule that owns this OperatingDay.
		/// </summary>
		public virtual OperatingSchedule Schedule {
			get { return _schedule; }
		}
		#endregion

		#region Clone
		public object Clone() { return Clone(true, false); }
		public object Clone(bool deepClone) { return Clone(deepClone, false); }
		/// <summary>
		/// The copy points at the same owning schedule object. Ownership is not cloned, even when
		/// deepClone is true.
		/// </summary>
		public object Clone(bool deepClone, bool clearId) {
			OperatingDay result = new OperatingDay();
			if(!clearId) {
				result._id = _id;
			}
			result._schedule = _schedule;
			result._dayOfWeek = _dayOfWeek;
			result._isOperatingDay = _isOperatingDay;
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
				if(obj is OperatingDay) {
					// Compares by Id. Unsaved days (Id 0) are equal only to themselves.
					if(Id == 0 || ((OperatingDay)obj).Id == 0) {
						return ReferenceEquals(this, obj);
					}
					return Id == ((OperatingDay)obj).Id;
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
			return "OperatingDay:" + _id;
		}
		#endregion
	}
}
