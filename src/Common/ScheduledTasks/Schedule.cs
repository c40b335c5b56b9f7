/*
 * Abstract base for task schedules. It holds whether the schedule is enabled, its start date,
 * whether operating hours apply, a Recurrence, and the time the task last ran. Derived classes add
 * the rest and can raise change events through the protected NotifyPropertyChanged. Each setter
 * raises PropertyChanged only when the new value differs from the current one. Begin, cancel and
 * end edit are handed to an EditableObjectHelper that the constructor binds to this instance.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading;
using BrariVan.Core.DataAccess;
using BrariVan.Utility.Filter;
using BrariVan.Utility.Common;

namespace BrariVan.Core.BOM.Common.ScheduledTasks
{
	public abstract class Schedule : INotifyPropertyChanged, System.ComponentModel.IEditableObject , IBOMObjectWithId
	{
		#region Private fields and constructors

		private readonly EditableObjectHelper _editableObjectHelper;
		private int _id;
		/// <summary>
		/// A new schedule is enabled unless something sets it otherwise.
		/// </summary>
		private bool _isEnabled = true;
		private DateTime? _startDate;
		private bool _obeyOperatingHours;
		private DateTime? _lastTaskExecutionDate;
		private Recurrence _recurrence;

		/// <summary>
		/// The helper is created first and given this instance. StartDate begins as today's local
		/// date with the time cut to midnight.
		/// </summary>
		protected Schedule()
		{
			_editableObjectHelper = new EditableObjectHelper(this);
			_startDate = DateTime.Now.Date;
		}

		#endregion
		#region Public members

		public virtual int Id
		{
			get { return _id; }
		}

		public virtual DateTime? StartDate
		{
			get { return _startDate; }
			set
            {
                if(!ValueUtility.AreValuesEqual(value, _startDate))
                {
                    _startDate = value;
                    NotifyPropertyChanged("StartDate");
                }
            }
		}

		public virtual bool IsEnabled
		{
			get { return _isEnabled; }
			set
            {
                if(!ValueUtility.AreValuesEqual(value, _isEnabled))
                {
                    _isEnabled = value;
                    NotifyPropertyChanged("IsEnabled");
                }
            }
		}
		
		public virtual bool ObeyOperatingHours
		{
			get { return _obeyOperatingHours; }
			set
            {
                if(!ValueUtility.AreValuesEqual(value, _obeyOperatingHours))
                {
                    _obeyOperatingHours = value;
                    NotifyPropertyChanged("ObeyOperatingHours");
                }
            }
		}

		/// <summary>
		/// Replacing the Recurrence only swaps the reference and raises "Recurrence". Edits made
		/// inside the Recurrence object raise that object's own event, not this one.
		/// </summary>
		public virtual Recurrence Recurrence
		{
			get { return _recurrence; }
			set
            {
                if(!ValueUtility.AreValuesEqual(value, _recurrence))
                {
                    _recurrence = value;
                    NotifyPropertyChanged("Recurrence");
                }
            }
		}

		/// <summary>
		/// The field holds the form returned by the data access layer's ToStoredDateTime. The
		/// getter converts it with ToLocalTime, which treats a value of Unspecified kind as UTC.
		/// </summary>
		public DateTime? LastTaskExecutionDate
		{
			get { return _lastTaskExecutionDate == null ? null : (DateTime?) _lastTaskExecutionDate.Value.ToLocalTime(); }
			set
            {
                // The check compares against the getter's local-time view, not the raw stored
                // field, so the incoming value is matched in that local form.
                if(!ValueUtility.AreValuesEqual(value, LastTaskExecutionDate))
                {
                	// Null is stored as-is without opening data access. Any other value is
                	// converted by a data access object from DataAccessFactory, and the using
                	// block disposes that object right after the conversion.
                	if(value == null)
                        _lastTaskExecutionDate = value;
					else
						using (var dataAccess = DataAccessFactory.GetInstance())
							_lastTaskExecutionDate = dataAccess.ToStoredDateTime(DateUtility.ConvertNullableDateTime(value));
                    NotifyPropertyChanged("LastTaskExecutionDate");
                }
            }
		}
		
		#region Required overrides and base implementations

		/// <summary>
		/// For example, a schedule whose _id is 5 prints as "Schedule:5".
		/// </summary>
		public override string ToString()
		{
			return "Schedule:" + this.Id;
		}

		#endregion


		#endregion

		#region IEditableObject Members

		public void BeginEdit()
		{
			_editableObjectHelper.BeginEdit();
		}

		public void CancelEdit()
		{
			_editableObjectHelper.CancelEdit();
		}

		public void EndEdit()
		{
			_editableObjectHelper.EndEdit();
		}

		#endregion

		#region INotifyPropertyChanged Members

		[NonSerialized]
		private PropertyChangedEventHandler _propertyChanged;
        public event PropertyChangedEventHandler PropertyChanged
        {
            add 
            {
                PropertyChangedEventHandler oldEventHandlers = _propertyChanged;
                PropertyChangedEventHandler assumedEventHandlers;
                do
                {
                    assumedEventHandlers = oldEventHandlers;
                    PropertyChangedEventHandler newEventHandlers = 
                      (PropertyChangedEventHandler)Delegate.Combine(assumedEventHandlers, value);
                    oldEventHandlers = Interlocked.CompareExchange(
                      ref _propertyChanged, newEventHandlers, assumedEventHandlers);
                } while (oldEventHandlers != assumedEventHandlers);
            }
            remove 
            {
                PropertyChangedEventHandler oldEventHandlers = _propertyChanged;
                PropertyChangedEventHandler assumedEventHandlers;
                do
                {
                    assumedEventHandlers = oldEventHandlers;
                    PropertyChangedEventHandler newEventHandlers = 
                      (PropertyChangedEventHandler)Delegate.Remove(assumedEventHandlers, value);
                    oldEventHandlers = Interlocked.CompareExchange(
                      ref _propertyChanged, newEventHandlers, assumedEventHandlers);
                } while (oldEventHandlers != assumedEventHandlers);
            }
        }

		/// <summary>
		/// Protected so derived schedules can announce their own properties. It reaches only
		/// handlers added through this class's event and does nothing when there are none.
		/// </summary>
		protected void NotifyPropertyChanged(string eventInformation)
		{
			if(_propertyChanged != null)
				_propertyChanged(this, new PropertyChangedEventArgs(eventInformation));
		}

		#endregion
	}
}
