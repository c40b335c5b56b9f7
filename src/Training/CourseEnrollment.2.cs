/*
 * Holds one course enrollment as plain fields and exposes them through properties whose setters
 * raise PropertyChanged only when the value really differs. Location, department and department
 * number are kept as strings and wrapped in new info objects on each read. The course start date
 * is converted to UTC on write and back to local time on read. The six user-defined text fields
 * are reached by reflection through UdfMappedFieldHelper instances grouped under
 * UserDefinedFieldType.String. Cloning copies the fields directly, and IEditableObject calls are
 * passed on to an EditableObjectHelper built for this instance.
 */
using System;
using System.Collections;
using System.ComponentModel;
using BrariVan.Core.BOM.Administration;
using BrariVan.Core.DataAccess;
using BrariVan.Framework.ErrorHandling;
using BrariVan.Utility.Common;

namespace BrariVan.Core.BOM.Training
{
    [Serializable]
    [GenerateDAO(true)]
    public class CourseEnrollment : IClonableBOMObject, IEditableObject, IBOMObjectWithId, INotifyPropertyChanged
    {

        #region Private Data Members

        EditableObjectHelper _editableObjectHelper;
        int _id;
        string _name;
        string _department;
        string _departmentNumber;
        string _type;
        string _instructorName;
        string _location;
        /// <summary>
        /// Holds the start date in UTC once it has gone through the CourseStartDate setter; Clone
        /// copies it as is.
        /// </summary>
        DateTime? _courseStartDate;
        double? _cost;
        string _description;
        string _grade;

        /// <summary>
        /// Exposed through UserDefinedFields; it maps each field type to the helper collection
        /// built in the constructor.
        /// </summary>
        protected UserDefinedFieldsDictionary _userDefinedFields;
        protected MappedFieldHelperCollection _userDefinedStringFields;

        // UDF
        string _userDefinedText1;
        string _userDefinedText2;
        string _userDefinedText3;
        string _userDefinedText4;
        string _userDefinedText5;
        string _userDefinedText6;

        /// <summary>
        /// Holds a reference only; assigning it through User can also fill Department and
        /// DepartmentNumber.
        /// </summary>
        User _user;
        #endregion

        #region Construction

        public CourseEnrollment()
        {
            // Each instance, including every clone, gets its own helper bound to itself, and the
            // edit methods below use it.
            _editableObjectHelper = new EditableObjectHelper(this);

            // User-Defined String Fields
            _userDefinedStringFields = new MappedFieldHelperCollection(new ArrayList(6), 6);
            // Each name must match a private field exactly, because the base helper looks the
            // field up by reflection; a renamed field leaves its FieldInfo null, and reading or
            // writing Value then throws NotImplementedException. This two-argument form leaves the
            // date flag false, so these text values pass through without time conversion.
            _userDefinedStringFields.Add(new UdfMappedFieldHelper(this, "_userDefinedText1"));
            _userDefinedStringFields.Add(new UdfMappedFieldHelper(this, "_userDefinedText2"));
            _userDefinedStringFields.Add(new UdfMappedFieldHelper(this, "_userDefinedText3"));
            _userDefinedStringFields.Add(new UdfMappedFieldHelper(this, "_userDefinedText4"));
            _userDefinedStringFields.Add(new UdfMappedFieldHelper(this, "_userDefinedText5"));
            _userDefinedStringFields.Add(new UdfMappedFieldHelper(this, "_userDefinedText6"));
            _userDefinedFields = new UserDefinedFieldsDictionary();
            // Only the String entry is registered, so the six text helpers are the only
            // user-defined fields this object offers.
            _userDefinedFields.Add(UserDefinedFieldType.String, _userDefinedStringFields);
        }

        #region INotifyPropertyChanged Members

        // we will this event to notify when property have been
        // successfully set.
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        private void NotifyPropertyChanged(String eventInformation)
        {
            // The backing field of the event is marked NonSerialized, so after deserialization it
            // is null until a handler subscribes again; the check prevents invoking a null
            // delegate.
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(eventInformation));
        }


        #endregion

        #endregion


        #region Public Accessors

        /// <summary>
        /// Has no setter here; within this class _id is assigned only by Clone, and a new instance
        /// starts at 0.
        /// </summary>
        public virtual int Id
        {
            get { return _id; }
        }

        public string Name
        {
            get { return _name; }
            set
            {
                // With equal values no event is raised, so assigning the current value again
                // notifies no one.
                if (!ValueUtility.AreValuesEqual(value, _name))
                {
                    _name = value;
                    NotifyPropertyChanged("Name");
                }
            }
        }

        public string Type
        {
            get { return _type; }
            set
            {
                if (!ValueUtility.AreValuesEqual(value, _type))
                {
                    _type = value;
                    NotifyPropertyChanged("Type");
                }
            }
        }

        public string InstructorName
        {
            get { return _instructorName; }
            set
            {
                if (!ValueUtility.AreValuesEqual(value, _instructorName))
                {
                    _instructorName = value;
                    NotifyPropertyChanged("InstructorName");
                }
            }
        }

        public LocationInfo Location
        {
            get
            {
                // Null and empty strings both read as no location, and every other read builds a
                // new LocationInfo, so two reads give two distinct instances.
                if (string.IsNullOrEmpty(_location))
                {
                    return null;
                }
                else
                {
                    return new LocationInfo(_location);
                }
            }
            set
            {
                if (!ValueUtility.AreValuesEqual(value, _location))
                {
                    if (value == null)
                    {
                        _location = null;
                    }
                    else
                    {
                        // Only the Name is kept; any other state of the passed LocationInfo is
                        // lost and will not come back on the next read.
                        _location = value.Name;
                    }

                    NotifyPropertyChanged("Location");
                }
            }
        }

        public DepartmentInfo Department
        {
            get
            {
                if (string.IsNullOrEmpty(_department))
                {
                    return null;
                }
                else
                {
                    return new DepartmentInfo(_department);
                }
            }
            set
            {
                if (!ValueUtility.AreValuesEqual(value, _department))
                {
                    if (value == null)
                    {
                        _department = null;
                    }
                    else
                    {
                        // As with Location, only the Name survives; reading builds a new
                        // DepartmentInfo from that string.
                        _department = value.Name;
                    }

                    NotifyPropertyChanged("Department");
                }
            }
        }

        public DepartmentNumberInfo DepartmentNumber
        {
            get
            {
                if (string.IsNullOrEmpty(_departmentNumber))
                {
                    return null;
                }
                else
                {
                    return new DepartmentNumberInfo(_departmentNumber);
                }
            }
            set
            {
                if (!ValueUtility.AreValuesEqual(value, _departmentNumber))
                {
                    if (value == null)
                    {
                        _departmentNumber = null;
                    }
                    else
                    {
                        // The number string is kept here instead of a name; reading builds a new
                        // DepartmentNumberInfo from it.
                        _departmentNumber = value.Number;
                    }

                    NotifyPropertyChanged("DepartmentNumber");
                }
            }
        }

        public DateTime? CourseStartDate
        {
            get
            {
                if (_courseStartDate.HasValue && _courseStartDate.HasValue)
                {
                    // For example, in a UTC+2 zone a stored 08:00 UTC is returned as 10:00 local.
                    return new DateTime?(_courseStartDate.Value.ToLocalTime());
                }

                return _courseStartDate;
            }
            set
            {
                // The incoming value is compared with the local-time getter rather than the raw
                // UTC field, so both sides of the comparison are in the same form.
                if (!ValueUtility.AreValuesEqual(value, CourseStartDate))
                {
                    // A value whose Kind is already Utc is kept unchanged by ToUniversalTime;
                    // local or unspecified values are shifted, so 10:00 set in UTC+2 is stored as
                    // 08:00.
                    if (value.HasValue && value.HasValue)
                        _courseStartDate = new DateTime?(value.Value.ToUniversalTime());
                    else
                        _courseStartDate = value;

                    NotifyPropertyChanged("CourseStartDate");
                }
            }
        }

        public double? Cost
        {
            get
            {
                // Returns the stored amount unchanged, and null stays null; no rounding or
                // currency handling happens here.
                if (_cost.HasValue && _cost.HasValue)
                {
                    return new double?(_cost.Value);
                }

                return _cost;
            }
            set
            {
                if (!ValueUtility.AreValuesEqual(value, _cost))
                {
                    if (value.HasValue && value.HasValue)
                        _cost = new double?(value.Value);
                    else
                        _cost = value;

                    NotifyPropertyChanged("Cost");
                }
            }
        }

        public string Description
        {
            get { return _description; }
            set
            {
                if (!ValueUtility.AreValuesEqual(value, _description))
                {
                    _description = value;
                    NotifyPropertyChanged("Description");
                }
            }
        }

        public string Grade
        {
            get { return _grade; }
            set
            {
                if (!ValueUtility.AreValuesEqual(value, _grade))
                {
                    _grade = value;
                    NotifyPropertyChanged("Grade");
                }
            }
        }

        /// <summary>
        /// Read-only; the backing fields are written by the mapped field helpers through
        /// reflection, which bypasses this class's setters and its PropertyChanged event, although
        /// the helper raises its own event with the name Value.
        /// </summary>
        protected virtual string UserDefinedText1
        {
            get { return _userDefinedText1; }
        }

        protected virtual string UserDefinedText2
        {
            get { return _userDefinedText2; }
        }

        protected virtual string UserDefinedText3
        {
            get { return _userDefinedText3; }
        }

        protected virtual string UserDefinedText4
        {
            get { return _userDefinedText4; }
        }

        protected virtual string UserDefinedText5
        {
            get { return _userDefinedText5; }
        }

        protected virtual string UserDefinedText6
        {
            get { return _userDefinedText6; }
        }

        public UserDefinedFieldsDictionary UserDefinedFields
        {
            get { return _userDefinedFields; }
        }

        public User User
        {
            get { return _user; }
            set
            {
                if (!ValueUtility.AreValuesEqual(value, _user))
                {
                    // User is announced before the defaults below are applied, so a User handler
                    // still sees the old Department and DepartmentNumber.
                    _user = value;
                    NotifyPropertyChanged("User");

                    // default department and number from link
                    if (_user != null)
                    {
                        // Only empty slots are filled, and an empty string counts as empty here,
                        // so a department that is already set is never overwritten. Setting a user
                        // can therefore raise up to three events, and clearing the user leaves
                        // both values as they are.
                        if (this.Department == null)
                        {
                            this.Department = _user.Department;
                        }

                        if (this.DepartmentNumber == null)
                        {
                            this.DepartmentNumber = _user.DepartmentNumber;
                        }
                    }
                }
            }
        }

        public bool IsCompleted
        {
            get
            {
                // With no start date, the enrollment is never treated as completed.
                if (!this.CourseStartDate.HasValue)
                {
                    return false;
                }

                // This compares local time with midnight today. A course starting today is not
                // completed until tomorrow, while one that started yesterday at 23:00 is
                // completed.
                return (this.CourseStartDate.Value < DateTime.Today);
            }
        }

        #endregion

        #region ToString & ID Override
        /// <summary>
        /// Custom ToString to print ID
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // For example, an enrollment with id 42 prints as CourseEnrollment:42, and a clone
            // made with clearId prints as CourseEnrollment:0.
            return "CourseEnrollment:" + this.Id;
        }

        #endregion


        #region Clone Overriddes
        /// <summary>
        /// Custom Clone With ClearId Override
        /// </summary>
        /// <returns></returns>
        public object Clone()
        {
            // Goes through Clone(true) to Clone(true, false), so the parameterless form keeps the
            // id.
            return Clone(true);
        }

        public object Clone(bool deepClone)
        {
            return Clone(deepClone, false);
        }

        public object Clone(bool deepClone, bool clearId)
        {
            // Built through the constructor, so the copy gets its own editable and mapped field
            // helpers bound to it rather than sharing the source's.
            CourseEnrollment obj = new CourseEnrollment();

            if (!clearId)
            {
                // When clearId is true, this is skipped and _id stays at its default of 0.
                obj._id = _id;
            }

            // Fields are copied directly rather than through the properties, so no PropertyChanged
            // events fire and the start date is not converted again.
            obj._name = _name;
            obj._type = _type;
            obj._instructorName = _instructorName;
            obj._location = _location;
            obj._courseStartDate = _courseStartDate;
            obj._cost = _cost;
            obj._description = _description;
            obj._grade = _grade;

            obj._userDefinedText1 = _userDefinedText1;
            obj._userDefinedText2 = _userDefinedText2;
            obj._userDefinedText3 = _userDefinedText3;
            obj._userDefinedText4 = _userDefinedText4;
            obj._userDefinedText5 = _userDefinedText5;
            obj._userDefinedText6 = _userDefinedText6;

            // Only the reference is copied, so the clone and the source point to the same User
            // object.
            obj._user = _user;
            obj._departmentNumber = _departmentNumber;
            obj._department = _department;

            return obj;
        }
        #endregion

        #region Implementation of IEditableObject
        /// <summary>
        /// Edit state lives in the helper created in the constructor; these three methods just
        /// forward to it.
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

    }
}
