/*
 * Holds a work order type's id and name as an editable, clonable value object. Name changes raise
 * PropertyChanged, and edit calls go to an EditableObjectHelper bound to the instance. Equality
 * falls back to the name while either side has no id, so unsaved entries still match by name.
 */
using System;
using System.ComponentModel;
using BrariVan.Core.BOM.Administration;
using BrariVan.Core.BOM.Common;
using BrariVan.Core.DataAccess;
using BrariVan.Utility.Common;

namespace BrariVan.Core.BOM.HelpDesk
{
	/// <summary>
	/// Represents information on an incident type.
	/// </summary>
	[Serializable]
	public class WorkOrderTypeInfo : IEditableObject, IBOMInfoObjectWithId, IComboBoxObject, IClonableBOMObject, IHasStringValue
	{
		private EditableObjectHelper _editableObjectHelper;

		private int _id;
		private string _name;

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Represents information on an incident type.
		/// </summary>
		public WorkOrderTypeInfo()
		{
			// Both constructors create the helper, so BeginEdit, CancelEdit and EndEdit never run
			// against a null field.
			_editableObjectHelper = new EditableObjectHelper(this);
		}

		/// <summary>
		/// Represents information on an incident type.
		/// </summary>
		/// <param name="name">Incident type name.</param>
		public WorkOrderTypeInfo(string name)
		{
			_editableObjectHelper = new EditableObjectHelper(this);

			_name = name;
		}

		/// <summary>
		/// System assigned incident type number.
		/// </summary>
		public virtual int Id
		{
			get { return _id; }
			// Unlike Name, setting Id raises no PropertyChanged event.
			set { _id = value; }
		}

		/// <summary>
		/// Incident type name.
		/// </summary>
		public virtual string Name
		{
			get { return _name; }
			set
			{ 
				// Assigning an equal value neither stores it nor notifies listeners.
				if( !ValueUtility.AreValuesEqual( value, _name )){
					_name = value;
					NotifyPropertyChanged( "Name" );
				}
			}
		}

		public override bool Equals(object obj)
		{
			if( null != obj && obj is WorkOrderTypeInfo )
			{
				// An Id of 0 means no id has been assigned yet. For example, Id 0 "Hardware"
				// equals Id 7 "Hardware", but Ids 3 and 7 are unequal even when their names match.
				if( Id == 0 || ((WorkOrderTypeInfo )obj).Id == 0 )
				{
					return ( Name == ((WorkOrderTypeInfo)obj).Name );
				}
				else
				{
					return ( Id == ((WorkOrderTypeInfo)obj).Id );
				}
			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// Returns the same value for every instance, since Equals may match by Id or by Name.
		/// </summary>
		public override int GetHashCode()
		{
			return 0;
		}

		public override string ToString()
		{
			// A null name and an empty name both produce "".
			if( null != Name && Name != string.Empty )
			{
				return Name;
			}
			return "";
		}

		#region IEditableObject Members And Related Functionality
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

        private void NotifyPropertyChanged( string eventInformation)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(eventInformation));
        }

		#region IClonableBOMObject Members
        public object Clone()
        {
            return Clone(true);
        }

        public object Clone(bool deepClone)
        {
            return Clone(deepClone, false);
        }

        /// <summary>
        /// The name is always copied and the id is copied unless clearId is set. Clone() and
        /// Clone(bool) pass false, so they keep the id.
        /// </summary>
        public object Clone(bool deepClone, bool clearId)
        {
            WorkOrderTypeInfo clone = new WorkOrderTypeInfo();
            if (!clearId)
                clone._id = _id;
            clone._name = _name;

            return clone;
        }
		#endregion

		/// <summary>
		/// Explicit implementation, so Name is exposed as StringValue only through the interface.
		/// </summary>
		string IHasStringValue.StringValue
		{
			get { return Name; }
		}
	}
}
