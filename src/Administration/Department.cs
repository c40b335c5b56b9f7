using System;
using System.Collections.Generic;
using System.ComponentModel;
using BrariVan.Utility.Common;

namespace BrariVan.Core.BOM.Administration
{
	/// <summary>This class will encapsulate all <b>Department</b> information.</summary>
	[Serializable()]
	[GenerateDAO(true)]
	public class Department : INotifyPropertyChanged, IEditableObject, IClonableBOMObject, IIndexedBOMObject, IBOMObjectWithId
	{
		/// <summary>
		/// Records the state at BeginEdit so CancelEdit can restore it, as data-bound grids expect
		/// through IEditableObject.
		/// </summary>
		private EditableObjectHelper _editableObjectHelper;
		/// <summary>
		/// Id
		/// </summary>
		private Int32 _id;
		/// <summary>
		/// Number
		/// </summary>
		private String _number;
		/// <summary>
		/// Name
		/// </summary>
		private String _name;
		/// <summary>
		/// DepartmentHead
		/// </summary>
		private String _departmentHead;
		/// <summary>
		/// Both contact objects are built on first access and hold a reference back to this
		/// department.
		/// </summary>
		private PhoneContact _phoneContact = null;
		private FaxContact _faxContact = null;
		/// <summary>
		/// _phone and _fax have no property of their own here; they are only copied by Clone.
		/// </summary>
		private String _phone;
		private String _fax;
		/// <summary>
		/// Location
		/// </summary>
		private String _location;
		/// <summary>
		/// Comments
		/// </summary>
		private String _comments;

		#region PropertyChanged
		[NonSerialized()]
		PropertyChangedEventHandler _propertyChangedDelegate;

		/// <summary>
		/// See <see cref="INotifyPropertyChanged">INotifyPropertyChanged</see>.
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged
		{
			add { _propertyChangedDelegate = (PropertyChangedEventHandler)Delegate.Combine(_propertyChangedDelegate, value); }
			remove { _propertyChangedDelegate = (PropertyChangedEventHandler)Delegate.Remove(_propertyChangedDelegate, value); }
		}
		#endregion
		/// <summary>Constructor.</summary>
		public Department()
		{
			_editableObjectHelper = new EditableObjectHelper(this);
		}

		#region member
		/// <summary>Gets the department identifier.</summary>
		/// <value>The department Id.</value>
		public virtual Int32 Id
		{
			get { return _id; }
		}
		/// <summary>Gets or sets the department number.</summary>
		/// <value>The department number.</value>
		public virtual String Number
		{
			get { return _number; }
			set
			{
				if (!ValueUtility.AreValuesEqual(value, _number))
				{
					_number = value;
					NotifyPropertyChanged("Number");
				}
			}
		}
		/// <summary>Gets or sets the department name.</summary>
		/// <value>The department name.</value>
		public virtual String Name
		{
			get { return _name; }
			set
			{
				if (!ValueUtility.AreValuesEqual(value, _name))
				{
					_name = value;
					NotifyPropertyChanged("Name");
				}
			}
		}
		/// <summary>Gets or sets the department head.</summary>
		/// <value>The department head.</value>
		public virtual String DepartmentHead
		{
			get { return _departmentHead; }
			set
			{
				if (!ValueUtility.AreValuesEqual(value, _departmentHead))
				{
					_departmentHead = value;
					NotifyPropertyChanged("DepartmentHead");
				}
			}
		}
		/// <summary>Gets the department phone number.</summary>
		/// <value>The department phone number.</value>
		public PhoneContact Phone
		{
			get
			{
				if (_phoneContact == null)
				{
					_phoneContact = new PhoneContact(this);
				}
				return _phoneContact;
			}
		}
		/// <summary>Gets the department fax number.</summary>
		/// <value>The department fax number.</value>
		public FaxContact Fax
		{
			get
			{
				if (_faxContact == null)
				{
					_faxContact = new FaxContact(this);
				}
				return _faxContact;
			}
		}
		/// <summary>Gets or sets the department location.</summary>
		/// <value>The department location.</value>
		public virtual LocationInfo Location
		{
			get
			{
				// Only the location name is stored, so each read builds a new LocationInfo with no
				// Id from that name.
				if (String.IsNullOrEmpty(_location))
				{
					return null;
				}
				return new LocationInfo(_location);
			}
			set
			{
				// Clearing raises PropertyChanged only when a name was actually set; null and
				// empty both count as no location.
				if (value == null)
				{
					if (!String.IsNullOrEmpty(_location))
					{
						_location = null;
						NotifyPropertyChanged("Location");
					}
				}
				else if (!ValueUtility.AreValuesEqual(value.Name, _location))
				{
					_location = value.Name;
					NotifyPropertyChanged("Location");
				}
			}
		}
		/// <summary>Gets or sets the department comments.</summary>
		/// <value>The department comments.</value>
		public virtual String Comments
		{
			get { return _comments; }
			set
			{
				if (!ValueUtility.AreValuesEqual(value, _comments))
				{
					_comments = value;
					NotifyPropertyChanged("Comments");
				}
			}
		}
		#endregion
		#region IEditableObject Members
		/// <summary>
		/// See <see cref="IEditableObject">IEditableObject</see>.
		/// </summary>
		public void BeginEdit()
		{
			this._editableObjectHelper.BeginEdit();
		}
		/// <summary>
		/// See <see cref="IEditableObject">IEditableObject</see>.
		/// </summary>
		public void CancelEdit()
		{
			this._editableObjectHelper.CancelEdit();
		}

		/// <summary>
		/// See <see cref="IEditableObject">IEditableObject</see>.
		/// </summary>
		public void EndEdit()
		{
			this._editableObjectHelper.EndEdit();
		}
		#endregion
		#region Clone
		/// <summary>
		/// Create a complete clone of the object. No sharing will be done.
		/// </summary>
		/// <returns>The cloned object.</returns>
		public object Clone()
		{
			//by default, clone all inner objects
			return this.Clone(true, false);
		}

		/// <summary>
		/// Creates a clone depending on the depth of the copy that you wish. 
		/// If deepClone is set to true, all inner objects are cloned, otherwise 
		/// inner collections are just referenced, not logicaly connected.
		/// this will prevent us from loading useless objects.
		/// </summary>
		/// <param name="deepClone"></param>
		/// <returns></returns>
		public object Clone(Boolean deepClone)
		{
			return this.Clone(deepClone, false);
		}

		/// <summary>
		/// Creates a clone depending on the depth of the copy that you wish. 
		/// If deepClone is set to true, all inner objects are cloned, otherwise 
		/// inner collections are just referenced, not logicaly connected.
		/// this will prevent us from loading useless objects.
		/// </summary>
		/// <param name="deepClone"></param>
		/// <param name="clearId"></param>
		/// <returns></returns>
		public object Clone(Boolean deepClone, Boolean clearId)
		{
			Department clone = new Department();

			if (!clearId)
			{
				clone._id = this._id;
			}
			clone._number = this._number;
			clone._name = this._name;
			clone._departmentHead = this._departmentHead;
			clone._phone = this._phone;
			clone._fax = this._fax;
			clone._location = this._location;
			clone._comments = this._comments;
			return clone;
		}
		#endregion
		#region internals

		#region PropertyChanged

		private void NotifyPropertyChanged(String eventInformation)
		{
			if (_propertyChangedDelegate != null)
			{
				_propertyChangedDelegate(this, new PropertyChangedEventArgs(eventInformation));
			}
		}
		#endregion
		#region Equals, GetHashCode
		/// <summary>
		/// See <see cref="Object">Object</see>.
		/// </summary>
		/// <param name="obj">obj to compare agains</param>
		/// <returns>boolean indicating if they are equal or not</returns>
		public override bool Equals(object obj)
		{
			// An Id of 0 means not yet saved; then departments are matched by Name, otherwise by
			// Id alone.
			if (obj != null && obj is Department)
			{
				if (this.Id == 0 || ((Department)obj).Id == 0)
				{
					return this.Name == ((Department)obj).Name;
				}
				else
				{
					return this.Id == ((Department)obj).Id;
				}
			}
			return false;
		}
		/// <summary>Serves as a hash function for a particular type.</summary>
		/// <returns>A hash code for the current Object.</returns>
		public override int GetHashCode()
		{
			return 0;
		}

		#endregion

		#endregion
	}
	/// <summary>
	/// This class is the UI Binding collection for 
	/// <see cref="BaseDepartmentCollection"/> class.
	/// </summary>    
	[Serializable()]
	public class DepartmentCollection : BindingCollection<Department>
	{
		#region construction / initialization
		/// <summary>
		/// Default Constructor.
		/// </summary>        
		public DepartmentCollection()
			: base()
		{

		}
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="l">List to add.</param>
		public DepartmentCollection(System.Collections.IList l) :
			base(new BaseDepartmentCollection(l))
		{
		}

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="l">List to add.</param>
		/// <param name="maxCapacity">max capacity indicator for the current collection.</param>
		public DepartmentCollection(System.Collections.IList l, int maxCapacity) :
			base(new BaseDepartmentCollection(l, maxCapacity))
		{
		}

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="l">List to add.</param>
		/// <param name="source">source object.</param>
		/// <param name="targetFieldName">Field mapped on the object.</param>
		public DepartmentCollection(System.Collections.IList l, object source, string targetFieldName) :
			base(new BaseDepartmentCollection(l, source, targetFieldName))
		{
		}

		#endregion
	}


	/// <summary>This class is the storage for 
	/// <see cref="Department"/> objects in a BOMCollection.</summary>
	[Serializable()]
	class BaseDepartmentCollection : BOMCollection<Department>
	{
		#region construction / initialization
		/// <summary>
		/// Default Constructor.
		/// </summary>
		internal BaseDepartmentCollection()
			: base()
		{

		}
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="l">List to add.</param>
		internal BaseDepartmentCollection(System.Collections.IList l)
			: base(l)
		{
		}
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="l">List containing objects to be added.</param>
		/// <param name="maxCapacity">max capacity indicator for the current collection.</param>
		internal BaseDepartmentCollection(System.Collections.IList l, int maxCapacity) :
			base(l, maxCapacity)
		{

		}
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="l">List containing objects to be added.</param>
		/// <param name="source">source object.</param>
		/// <param name="targetFieldName">Field mapped on the object.</param>
		internal BaseDepartmentCollection(System.Collections.IList l, object source, string targetFieldName) :
			base(l, source, targetFieldName)
		{
		}

		#endregion
	}

}
