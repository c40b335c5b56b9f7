/*
 * Describes how often a scheduled task repeats: a frequency, a periodicity, a start and optional
 * end time of day, and optional week days. Times are kept as short time strings and converted to
 * and from DateTime through DateUtility on every get and set. Week days are kept as a nullable int
 * behind the WeekDays enum. Constructing the object, or changing its frequency, runs
 * ResetFrequencyDependents, which overwrites every other setting with that frequency's defaults.
 * Each setter raises PropertyChanged only when the stored value actually changes.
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
	[Serializable]
	[GenerateDAO(false, @"Common\ScheduledTasks\Recurrence.hbm.xml")]
	public class Recurrence : INotifyPropertyChanged
	{
		#region Private Constants

		/// <summary>
		/// Default start time that ResetFrequencyDependents writes for every frequency.
		/// </summary>
		private const string InitialStartTimeString = "00:00";
		/// <summary>
		/// Default end time, written only for the Hourly frequency.
		/// </summary>
		private const string InitialEndTimeString = "23:59";

		#endregion
		#region Private fields and constructors

		private int _id;
		private int _periodicity;
		private string _startTime;
		private string _endTime;
		private int? _weekDays;
		private FrequencyType _frequency;

		public Recurrence(FrequencyType frequency)
		{
			_frequency = frequency;
			ResetFrequencyDependents();
		}

		#endregion
		#region Public members

		/// <summary>
		/// Starts as Hourly, so a new instance has periodicity 1, start "00:00", end "23:59" and no
		/// week days.
		/// </summary>
		public Recurrence() : this(FrequencyType.Hourly) { }

		public virtual int Id
		{
			get { return _id; }
		}
			
		public virtual int Periodicity
		{
			get { return _periodicity; }
			set
			{
				if(!ValueUtility.AreValuesEqual(value, _periodicity))
				{
					_periodicity = value;
					NotifyPropertyChanged("Periodicity");
				}	
			}
		}

		public virtual DateTime StartTime
		{
			get { return DateUtility.FromShortTimeString(_startTime); }
			set
			{
				// The comparison is made on the converted string, so two DateTime values that
				// convert to the same string count as equal and raise no event.
				var newValue = DateUtility.ToShortTimeString(value);
				if(!ValueUtility.AreValuesEqual(newValue, _startTime))
				{
					_startTime = newValue;
					NotifyPropertyChanged("StartTime");
				}	
			}
		}

		public virtual DateTime? EndTime
		{
			// A null or empty stored string reads back as null rather than being parsed.
			get { return string.IsNullOrEmpty(_endTime) ? (DateTime?)null : DateUtility.FromShortTimeString(_endTime); }
			set
			{
				var newValue = DateUtility.ToShortTimeString(value);
				if(!ValueUtility.AreValuesEqual(newValue, _endTime))
				{
					_endTime = newValue;
					NotifyPropertyChanged("EndTime");
				}	
			}
		}

		public virtual WeekDays? WeekDays
		{
			// The number is stored as an int and cast back to the enum on read, so whatever number
			// is stored comes back as that enum value.
			get { return _weekDays == null ? (WeekDays?) null : ((WeekDays) _weekDays); }
			set
			{
				var newValue = value == null ? (int?) null : ((int) value);
				if(!ValueUtility.AreValuesEqual(newValue, _weekDays))
				{
					_weekDays = newValue;
					NotifyPropertyChanged("WeekDays");
				}	
			}
		}

		public virtual FrequencyType Frequency
		{
			get { return _frequency; }
			set
			{ 
				if(!ValueUtility.AreValuesEqual(value, _frequency))
				{
					_frequency = value;
					// The reset happens before the notification, and only "Frequency" is
					// announced. Listeners must reread Periodicity, StartTime, EndTime and
					// WeekDays themselves, because those changed silently.
					ResetFrequencyDependents();
					NotifyPropertyChanged("Frequency");
				}
			}
		}
		#endregion

		#region Private/internal

		/// <summary>
		/// Writes the fields directly and bypasses the setters, so no change events fire. Every
		/// frequency first gets periodicity 1, start "00:00", no end and no week days. Hourly then
		/// adds the end "23:59", Weekly sets week days to 0 instead of null, and Daily or any other
		/// value keeps the common defaults.
		/// </summary>
		void ResetFrequencyDependents()
		{
			_periodicity = 1;
			_startTime = InitialStartTimeString;
			_endTime = null;
			_weekDays = null;
			switch (_frequency)
			{
				case FrequencyType.Hourly:
					_endTime = InitialEndTimeString;
					break;
				case FrequencyType.Daily:
					break;
				case FrequencyType.Weekly:
					_weekDays = 0;
					break;
			} 
		}

		#endregion

		#region INotifyPropertyChanged Members

		/// <summary>
		/// Unlike the attachment classes, this event keeps only its own list and forwards to
		/// nothing else; the list is not serialized.
		/// </summary>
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

		private void NotifyPropertyChanged(string eventInformation)
		{
			if(_propertyChanged != null)
				_propertyChanged(this, new PropertyChangedEventArgs(eventInformation));
		}

		#endregion
	}
}
