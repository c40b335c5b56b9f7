using System;
using System.ComponentModel;

using BrariVan.Utility.Common;

namespace BrariVan.Core.BOM.Training
{
	/// <summary>
	/// Custom field that represents an enrollment status.
	/// </summary>
	[Serializable]
	public class CourseEnrollmentInfo : IBOMInfoObjectWithId, IComboBoxObject, IClonableBOMObject
	{
		EditableObjectHelper _editableObjectHelper;

		int _id;
		string _name;

		/// <summary>
		/// Fired whenever a property changes.
		/// </summary>
		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Create a new custom field status with an unassigned id.
		/// </summary>
		public CourseEnrollmentInfo()
		{
			_editableObjectHelper = new EditableObjectHelper(this);
		}

		/// <summary>
		/// Create a new custom field status with the given name.
		/// </summary>
		public CourseEnrollmentInfo(string name)
			: this()
		{
			_name = name;
		}


		#region Properties

		/// <summary>
		/// Unique id.
		/// </summary>
		public virtual int Id
		{
			get
			{
				return _id;
			}
		}

		/// <summary>
		/// Custom field name.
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

		#endregion


		public override string ToString()
		{
			return "CourseEnrollmentInfo:" + Id;
		}

		#region Clone Object


		public object Clone()
		{
			return Clone(true);
		}

		public object Clone(bool deepClone)
		{
			return Clone(deepClone, false);
		}

		/// <summary>
		/// Copies only the id and the name; with clearId the copy keeps Id 0 so it can be saved as
		/// a new entry.
		/// </summary>
		public object Clone(bool deepClone, bool clearId)
		{
			CourseEnrollmentInfo cesi = new CourseEnrollmentInfo();

			if (!clearId)
			{
				cesi._id = this._id;
			}

			cesi._name = this._name;

			return cesi;
		}

		#endregion

		#region IEditableObject Members

		/// <summary>
		/// <see cref="IEditableObject.BeginEdit"/>
		/// </summary>
		public void BeginEdit()
		{
			_editableObjectHelper.BeginEdit();
		}

		/// <summary>
		/// <see cref="IEditableObject.CancelEdit"/>
		/// </summary>
		public void CancelEdit()
		{
			_editableObjectHelper.CancelEdit();
		}

		/// <summary>
		/// <see cref="IEditableObject.EndEdit"/>
		/// </summary>
		public void EndEdit()
		{
			_editableObjectHelper.EndEdit();
		}

		#endregion

		private void NotifyPropertyChanged(string eventInformation)
		{
			if (PropertyChanged != null)
			{
				PropertyChanged(this, new PropertyChangedEventArgs(eventInformation));
			}
		}
	}
}
