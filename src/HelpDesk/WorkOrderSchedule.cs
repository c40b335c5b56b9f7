/*
 * Holds the settings of one recurring work-order schedule: template, frequency and interval, week
 * days, start date, start and end times as text, flags, technician and the last scheduled work
 * order. Each setter stores a value only when ValueUtility.AreValuesEqual finds it different, then
 * raises PropertyChanged with the property's name, so listeners hear only of real changes.
 * Frequency can change only through FrequencyType, whose setter first resets the interval, start
 * time, end time and operating-hours flag to fit the new frequency. Edit calls are forwarded to an
 * EditableObjectHelper, and two static helpers join a date with a time of day.
 */
#region Using Directives

using System;
using System.ComponentModel;

using BrariVan.Utility.Common;

#endregion

namespace BrariVan.Core.BOM.HelpDesk
{
    [Serializable]
    [GenerateDAO(false)]
    public class WorkOrderSchedule : INotifyPropertyChanged, IEditableObject, IBOMObjectWithId
    {
        #region Constants

        /// <summary>
        /// These defaults span a whole day. The constructor and the FrequencyType reset both use
        /// them.
        /// </summary>
        private const string InitialStartTimeString = "00:00";
        private const string InitialEndTimeString = "23:59";

        #endregion

        #region Private Global Variables

        /// <summary>
        /// Built over this instance in the constructor. BeginEdit, CancelEdit and EndEdit forward
        /// to it.
        /// </summary>
        private readonly EditableObjectHelper _editableObjectHelper;

        #endregion

        #region Constructor

        /// <summary>
        /// Writes the fields directly, so no change events fire during construction. The starting
        /// state is Hourly with interval 1, today's date and 00:00 to 23:59. Apart from the start
        /// date, this matches what the FrequencyType setter produces when switching to Hourly.
        /// </summary>
        public WorkOrderSchedule()
        {
            _editableObjectHelper = new EditableObjectHelper(this);

            _frequency = WorkOrderScheduleFrequencyType.Hourly.ToString();
            _interval = 1;
            _startDate = DateTime.Now.Date;

            _startTime = InitialStartTimeString;
            _endTime = InitialEndTimeString;
        }

        #endregion

        #region Properties

        #region Id

        /// <summary>
        /// Nothing in this class assigns _id, so a new schedule reports 0 and ToString shows
        /// "WorkOrderSchedule:0".
        /// </summary>
        public virtual int Id
        {
            get { return _id; }
        }

        private int _id;

        #endregion

        #region WorkOrderTemplateId

        public virtual int WorkOrderTemplateId
        {
            get { return _workOrderTemplateId; }
            set
            {
                if (!ValueUtility.AreValuesEqual(value, _workOrderTemplateId))
                {
                    _workOrderTemplateId = value;
                    NotifyPropertyChanged("WorkOrderTemplateId");
                }
            }
        }

        private int _workOrderTemplateId;

        #endregion

        #region Interval

        public virtual int? Interval
        {
            get { return _interval; }
            set
            {
                if (!ValueUtility.AreValuesEqual(value, _interval))
                {
                    _interval = value;
                    NotifyPropertyChanged("Interval");
                }
            }
        }

        private int? _interval;

        #endregion

        #region Frequency

        /// <summary>
        /// Holds the enum name as text. The private setter means callers can change it only through
        /// FrequencyType.
        /// </summary>
        public virtual string Frequency
        {
            get { return _frequency; }
            private set
            {
                if (!ValueUtility.AreValuesEqual(value, _frequency))
                {
                    _frequency = value;
                    NotifyPropertyChanged("Frequency");
                }
            }
        }

        /// <summary>
        /// Parses _frequency case-insensitively on each read. A null string, or one that matches no
        /// WorkOrderScheduleFrequencyType name, makes Enum.Parse throw.
        /// </summary>
        public WorkOrderScheduleFrequencyType FrequencyType
        {
            get
            {
                return
                    (WorkOrderScheduleFrequencyType)Enum.Parse(typeof(WorkOrderScheduleFrequencyType), _frequency, true);
            }
            // Acts only on a real change. The dependent settings are reset before Frequency is
            // stored, so their change events fire first and Frequency changes last. For example,
            // going from Hourly to Weekly sets Interval to 1, StartTime to "00:00", EndTime to
            // null and ObeyOperatingHours to false, then Frequency to "Weekly". No event is raised
            // under the name FrequencyType itself.
            set
            {
                if (FrequencyType != value)
                {
                    Interval = 1;
                    // Left null if StartDate is null.
                    StartDate = StartDate.HasValue ? StartDate.Value.Date : StartDate;
                    StartTime = InitialStartTimeString;

                    // Hourly restores the full-day end time; Daily clears it; Weekly and Monthly
                    // clear it and also turn ObeyOperatingHours off. Any other value leaves
                    // EndTime unchanged.
                    switch (value)
                    {
                        case WorkOrderScheduleFrequencyType.Hourly:
                            EndTime = InitialEndTimeString;
                            break;
                        case WorkOrderScheduleFrequencyType.Daily:
                            EndTime = null;
                            break;
                        case WorkOrderScheduleFrequencyType.Weekly:
                        case WorkOrderScheduleFrequencyType.Monthly:
                            EndTime = null;
                            ObeyOperatingHours = false;
                            break;
                    }

                    Frequency = value.ToString();
                }
            }
        }

        private string _frequency;

        #endregion

        #region WeekDays

        public virtual WorkOrderScheduleWeekDays WeekDays
        {
            get { return _weekDays; }
            set
            {
                if (!ValueUtility.AreValuesEqual(value, _weekDays))
                {
                    _weekDays = value;
                    NotifyPropertyChanged("WeekDays");
                }
            }
        }

        private WorkOrderScheduleWeekDays _weekDays;

        #endregion

        #region StartTime

        public virtual string StartTime
        {
            get { return _startTime; }
            set
            {
                if (!ValueUtility.AreValuesEqual(value, _startTime))
                {
                    _startTime = value;
                    NotifyPropertyChanged("StartTime");
                }
            }
        }

        private string _startTime;

        #endregion

        #region EndTime

        public virtual string EndTime
        {
            get { return _endTime; }
            set
            {
                if (!ValueUtility.AreValuesEqual(value, _endTime))
                {
                    _endTime = value;
                    NotifyPropertyChanged("EndTime");
                }
            }
        }

        private string _endTime;

        #endregion

        #region ExecuteOnWorkOrderCompletion

        public virtual bool? ExecuteOnWorkOrderCompletion
        {
            get { return _executeOnWorkOrderCompletion; }
            set
            {
                if (!ValueUtility.AreValuesEqual(value, _executeOnWorkOrderCompletion))
                {
                    _executeOnWorkOrderCompletion = value;
                    NotifyPropertyChanged("ExecuteOnWorkOrderCompletion");
                }
            }
        }

        private bool? _executeOnWorkOrderCompletion = false;

        #endregion

        #region ObeyOperatingHours

        public virtual bool? ObeyOperatingHours
        {
            get { return _obeyOperatingHours; }
            set
            {
                if (!ValueUtility.AreValuesEqual(value, _obeyOperatingHours))
                {
                    _obeyOperatingHours = value;
                    NotifyPropertyChanged("ObeyOperatingHours");
                }
            }
        }

        private bool? _obeyOperatingHours = false;

        #endregion

        #region TechnicianId

        public virtual int? TechnicianId
        {
            get { return _technicianId; }
            set
            {
                if (!ValueUtility.AreValuesEqual(value, _technicianId))
                {
                    _technicianId = value;
                    NotifyPropertyChanged("TechnicianId");
                }
            }
        }

        private int? _technicianId;

        #endregion

        #region StartDate

        /// <summary>
        /// Keeps only the calendar date, so a value at 14:30 is stored as midnight of that day.
        /// Null is stored as null.
        /// </summary>
        public virtual DateTime? StartDate
        {
            get { return _startDate; }
            set
            {
                if (!ValueUtility.AreValuesEqual(value, _startDate))
                {
                    //Always grab the date of the value just to ensure no extraneous data slips in
                    if (value != null)
                    {
                        _startDate = value.Value.Date;
                    }
                    else
                    {
                        _startDate = value;
                    }

                    NotifyPropertyChanged("StartDate");
                }
            }
        }

        private DateTime? _startDate;

        #endregion

        #region IsEnabled

        public virtual bool IsEnabled
        {
            get { return _isEnabled; }
            set
            {
                if (!ValueUtility.AreValuesEqual(value, _isEnabled))
                {
                    _isEnabled = value;
                    NotifyPropertyChanged("IsEnabled");
                }
            }
        }

        private bool _isEnabled = true;

        #endregion

        #region LastWorkOrder

        public ScheduledWorkOrderInfo LastWorkOrder
        {
            get { return _lastWorkOrder; }
            set
            {
                if (!ValueUtility.AreValuesEqual(value, _lastWorkOrder))
                {
                    _lastWorkOrder = value;
                    NotifyPropertyChanged("LastWorkOrder");
                }
            }
        }

        private ScheduledWorkOrderInfo _lastWorkOrder;

        #endregion

        #endregion

        #region ToString

        public override string ToString()
        {
            return "WorkOrderSchedule:" + Id;
        }

        #endregion

        #region EditableObjectHelper

        /// <summary>
        /// Forwarded unchanged to the helper created in the constructor, as are CancelEdit and
        /// EndEdit.
        /// </summary>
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

        /// <summary>
        /// Copies the delegate to a local first, so a handler removed between the null check and
        /// the call cannot leave a null delegate to invoke.
        /// </summary>
        private void NotifyPropertyChanged(string eventInformation)
        {
            PropertyChangedEventHandler handler = _propertyChangedEvent;
            if (null != handler)
            {
                handler(this, new PropertyChangedEventArgs(eventInformation));
            }
        }

        /// <summary>
        /// Marked NonSerialized so subscribers are not serialized with the schedule. After
        /// deserialization the field is null, and no handlers are attached until they subscribe
        /// again.
        /// </summary>
        [NonSerialized] private PropertyChangedEventHandler _propertyChangedEvent;

        public event PropertyChangedEventHandler PropertyChanged
        {
            add { _propertyChangedEvent += value; }
            remove { _propertyChangedEvent -= value; }
        }

        #endregion

        #region Utility

        /// <summary>
        /// Uses only the time of day parsed by DateUtility.FromShortTimeString. Any date part of
        /// that result is discarded.
        /// </summary>
        public static DateTime MergeDateAndTime(DateTime date, string timeString)
        {
            return MergeDateAndTime(date, DateUtility.FromShortTimeString(timeString).TimeOfDay);
        }

        /// <summary>
        /// Drops the date's own time before adding. A date at 09:15 plus 08:30 gives 08:30 on that
        /// same day, not 17:45. A span of a day or more rolls into later days.
        /// </summary>
        public static DateTime MergeDateAndTime(DateTime date, TimeSpan time)
        {
            return date.Date + time;
        }

        #endregion
    }
}
