using System;
using System.ComponentModel;

using BrariVan.Utility.Common;

namespace BrariVan.Core.BOM.Training
{
	/// <summary>
	/// Lightweight id and name pair used in combo boxes and lookups.
	/// </summary>
	[Serializable]
	public class TrainingCourseInfo : IBOMInfoObjectWithId, IComboBoxObject, IClonableBOMObject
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
		/// Create a new training course with an unassigned id.
		/// </summary>
		public TrainingCourseInfo()
		{
			_editableObjectHelper = new EditableObjectHelper(this);
		}

		/// <summary>
		/// Create a new training course with the given name.
		/// </summary>
		public TrainingCourseInfo(string name)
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

		#endregion


		public override string ToString()
		{
			return "TrainingCourseInfo:" + Id;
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
		/// clearId leaves the Id at 0 in the copy; deepClone makes no difference because only the
		/// name is copied.
		/// </summary>
		public object Clone(bool deepClone, bool clearId)
		{
			TrainingCourseInfo tci = new TrainingCourseInfo();

			if (!clearId)
			{
				tci._id = this._id;
			}

			tci._name = this._name;

			return tci;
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
