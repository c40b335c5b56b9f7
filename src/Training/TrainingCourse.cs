/*
 * Defines a training course record and a helper that exposes its contact details. The course keeps
 * contact data in four private string fields. The course constructor builds
 * TrainingCourseContactInfo with the course as container, and the helper reaches those fields by
 * their names, so renaming a field means changing the matching string here. Course setters raise
 * PropertyChanged only on a real change, the start date is stored in UTC and shown in local time,
 * and the location is stored as its name. Clone copies the raw fields and lets the new course
 * build its own contact helper.
 */
using System;
using System.ComponentModel;

using BrariVan.Utility.Common;
using BrariVan.Core.BOM.Administration;

namespace BrariVan.Core.BOM.Training
{
	/// <summary>
	/// Gives access to contact fields that live on another object; it holds no contact values
	/// itself.
	/// </summary>
	[Serializable]
	public class TrainingCourseContactInfo : INotifyPropertyChanged
	{
		MappedFieldHelper _nameHelper;
		PhoneContact _phoneContact;
		FaxContact _faxContact;

		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;

		public TrainingCourseContactInfo(object container)
		{
			// Each helper is given the container and the exact field names it works with; the
			// names must match the container's fields.
			_nameHelper = new MappedFieldHelper(container, "_contactName");
			_phoneContact = new PhoneContact(container, "_contactPhoneNumber", "_contactPhoneExtension");
			_faxContact = new FaxContact(container, "_contactFaxNumber");
		}

		public string Name
		{
			get
			{
				return (string) _nameHelper.Value;
			}
			set
			{
				// Compares with the value currently read through the helper, and the event is
				// raised on this contact object, not on the container.
				if (! ValueUtility.AreValuesEqual(value, _nameHelper.Value))
				{
					_nameHelper.Value = value;
					NotifyPropertyChanged("Name");
				}
			}
		}

		/// <summary>
		/// Returns the same PhoneContact instance on every read, the one created in the
		/// constructor.
		/// </summary>
		public PhoneContact Phone
		{
			get
			{
				return _phoneContact;
			}
		}

		public FaxContact Fax
		{
			get
			{
				return _faxContact;
			}
		}

		private void NotifyPropertyChanged(string eventInformation)
		{
			if (PropertyChanged != null)
			{
				PropertyChanged(this, new PropertyChangedEventArgs(eventInformation));
			}
		}
	}

	[Serializable]
	[GenerateDAO(true)]
	public class TrainingCourse : IClonableBOMObject, IEditableObject, IBOMObjectWithId
	{
		EditableObjectHelper _editableObjectHelper;

		int _id;
		string _name;
		string _type;
		string _instructorName;
		string _location;
		DateTime? _courseStartDate;
		string _scheduleComment;
		double? _cost;
		string _description;
		TrainingCourseContactInfo _contactInformation;

		string _contactName, _contactPhoneNumber, _contactPhoneExtension, _contactFaxNumber;


		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;


		public TrainingCourse()
		{
			_editableObjectHelper = new EditableObjectHelper(this);

			// Passing this binds the helper to the _contact fields declared above, so contact
			// edits made through ContactInformation go to this course's fields.
			_contactInformation = new TrainingCourseContactInfo(this);
		}


		public virtual int Id
		{
			get
			{
				return _id;
			}
		}


		/// <summary>
		/// Course name.
		/// </summary>
		public string Name
		{
			get
			{
				return _name;
			}
			set
			{
				if (! ValueUtility.AreValuesEqual(value, _name))
				{
					_name = value;
					NotifyPropertyChanged("Name");
				}
			}
		}

		/// <summary>
		/// Course type.
		/// </summary>
		public string Type
		{
			get
			{
				return _type;
			}
			set
			{
				if (! ValueUtility.AreValuesEqual(value, _type))
				{
					_type = value;
					NotifyPropertyChanged("Type");
				}
			}
		}

		/// <summary>
		/// Instructor name.
		/// </summary>
		public string InstructorName
		{
			get
			{
				return _instructorName;
			}

			set
			{
				if (! ValueUtility.AreValuesEqual(value, _instructorName))
				{
					_instructorName = value;
					NotifyPropertyChanged("InstructorName");
				}
			}
		}

		/// <summary>
		/// Full reference to the course location from the system locations.
		/// </summary>
		public virtual LocationInfo Location
		{
			// Only the name is stored; each read builds a new LocationInfo from it, and an empty
			// or null name reads as null.
			get
			{
				if (string.IsNullOrEmpty(_location))
				{
					return null;
				}
				return new LocationInfo(_location);
			}

			set
			{
				// Null clears the stored name and raises the event only if a name was set;
				// otherwise the incoming LocationInfo's Name is compared with the stored name.
				// Example: setting a location named X while X is stored changes nothing.
				if (value == null)
				{
					// clear?
					if (! string.IsNullOrEmpty(_location))
					{
						_location = null;
						NotifyPropertyChanged("Location");
					}
				}
				else if (! ValueUtility.AreValuesEqual(value.Name, _location))
				{
					_location = value.Name;
					NotifyPropertyChanged("Location");
				}
			}
		}

		/// <summary>
		/// Schedule comment.
		/// </summary>
		public string ScheduleComment
		{
			get
			{
				return _scheduleComment;
			}
			set
			{
				if (! ValueUtility.AreValuesEqual(value, _scheduleComment))
				{
					_scheduleComment = value;
					NotifyPropertyChanged("ScheduleComment");
				}
			}
		}

		/// <summary>
		/// Description.
		/// </summary>
		public string Description
		{
			get
			{
				return _description;
			}
			set
			{
				if (! ValueUtility.AreValuesEqual(value, _description))
				{
					// Empty text is stored as null, so blank and missing descriptions end up in
					// the same state.
					_description = (value == string.Empty ? null : value);
					NotifyPropertyChanged("Description");
				}
			}
		}

		/// <summary>
		/// The start date of the training course.
		/// </summary>
		public virtual DateTime? CourseStartDate
		{
			get
			{
				// A stored UTC value is returned in local time; null is returned unchanged.
				if (_courseStartDate.HasValue && _courseStartDate.HasValue)
				{
					return _courseStartDate.Value.ToLocalTime();
				}
				return _courseStartDate;
			}
			set
			{
				// Compares a local input with the stored UTC value read back in local time, so the
				// same instant does not raise a change event.
				if (! ValueUtility.AreValuesEqual(value, CourseStartDate))
				{
					// A value is converted to UTC before it is stored; null is stored as is and
					// still raises the event if a date was set before.
					if (value.HasValue && value.HasValue)
					{
						_courseStartDate = value.Value.ToUniversalTime();
					}
					else
					{
						_courseStartDate = value;
					}
					NotifyPropertyChanged("CourseStartDate");
				}
			}
		}


		/// <summary>
		/// Price.
		/// </summary>
		public virtual double? Cost
		{
			get
			{
				return _cost;
			}
			set
			{
				if (! ValueUtility.AreValuesEqual(value, _cost))
				{
					_cost = value;
					NotifyPropertyChanged("Cost");
				}
			}
		}


		#region Contact Info

		/// <summary>
		/// Name of the contact.
		/// </summary>
		protected virtual string ContactName
		{
			// Protected read-only access to the raw contact fields for subclasses; callers change
			// them through ContactInformation.
			get
			{
				return _contactName;
			}
		}

		/// <summary>
		/// Phone number of the contact.
		/// </summary>
		protected virtual string ContactPhoneNumber
		{
			get
			{
				return _contactPhoneNumber;
			}
		}

		/// <summary>
		/// Optional phone extension of the contact.
		/// </summary>
		protected virtual string ContactPhoneExtension
		{
			get
			{
				return _contactPhoneExtension;
			}
		}

		/// <summary>
		/// Fax number of the contact.
		/// </summary>
		protected virtual string ContactFaxNumber
		{
			get
			{
				return _contactFaxNumber;
			}
		}

		public TrainingCourseContactInfo ContactInformation
		{
			get
			{
				return _contactInformation;
			}
		}

		#endregion


		public override string ToString()
		{
			return "TrainingCourse:" + Id;
		}


		public object Clone()
		{
			return Clone(true);
		}

		public object Clone(bool deepClone)
		{
			return Clone(deepClone, false);
		}

		public object Clone(bool deepClone, bool clearId)
		{
			// The new course's constructor creates its own contact helper bound to the copy, so
			// copying the four contact fields is enough to carry the contact data over.
			TrainingCourse tc = new TrainingCourse();

			// With clearId set, the copy keeps the default Id of 0.
			if (! clearId)
			{
				tc._id = this._id;
			}

			tc._name = this._name;
			tc._type = this._type;
			tc._instructorName = this._instructorName;
			tc._location = this._location;
			// The stored UTC value is copied directly, so no time conversion happens here.
			tc._courseStartDate = this._courseStartDate;
			tc._cost = this._cost;
			tc._scheduleComment = this._scheduleComment;
			tc._description = this._description;
			tc._contactName = this._contactName;
			tc._contactPhoneNumber = this._contactPhoneNumber;
			tc._contactPhoneExtension = this._contactPhoneExtension;
			tc._contactFaxNumber = this._contactFaxNumber;

			return tc;
		}


		/// <summary>
		/// Edit calls are passed to the helper that the constructor created for this course.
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


		private void NotifyPropertyChanged(string eventInformation)
		{
			if (PropertyChanged != null)
			{
				PropertyChanged(this, new PropertyChangedEventArgs(eventInformation));
			}
		}
	}
}
