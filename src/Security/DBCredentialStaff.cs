/*
 * Models a named set of add, delete, view and modify permissions linked to a DBCredential, exposed
 * for data binding through PropertyChanged and IEditableObject. Each setter compares the new value
 * with the stored one and writes and raises PropertyChanged only on a real change. Edit
 * transactions go to an EditableObjectHelper that the constructor creates for this instance.
 * DBCredentialStaffCollection wraps a BaseDBCredentialStaffCollection built from a supplied list,
 * so the bindable collection sits over a BOMCollection.
 */
namespace BrariVan.Core.BOM.Security
{
	#region Using Directives
	using System;
	using System.ComponentModel;
	using BrariVan.Utility.Common;
	#endregion

	/// <summary>
	/// Summary description for DBCredentialStaff.
	/// </summary>
	[Serializable]
	public class DBCredentialStaff : INotifyPropertyChanged, IEditableObject, IBOMObjectWithId, IBOMObject, IIdentifiable<int>
	{
		#region Private Member Variables
		/// <summary>
		/// Created in the constructor and bound to this object; the three IEditableObject methods
		/// rely on it being non-null.
		/// </summary>
		private EditableObjectHelper _editableObjectHelper = null;

		private int _id;
		private string _name;
		private bool _permitAdd;
		private bool _permitDelete;
		private bool _permitView;
		private bool _permitModify;
		#endregion

		#region Public Events
		[field:NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;
		#endregion

		#region Constructors
		public DBCredentialStaff()
		{
			_editableObjectHelper = new EditableObjectHelper(this);
		}
		#endregion

		#region Public Properties
		/// <summary>
		/// Has only a getter, and nothing in this class assigns _id, so a newly constructed
		/// instance reports 0.
		/// </summary>
		public virtual int Id
		{
			get { return _id; }
		}

		public virtual string Name
		{
			get { return _name; }
			set
			{
				// Assigning the same name again raises nothing, because AreValuesEqual decides
				// whether a change happened.
				if (!ValueUtility.AreValuesEqual(value, _name))
				{
					_name = value;
					NotifyPropertyChanged("Name");
				}
			}
		}

		public virtual bool PermitAdd
		{
			get { return _permitAdd; }
			set
			{
				if (!ValueUtility.AreValuesEqual(value, _permitAdd))
				{
					_permitAdd = value;
					NotifyPropertyChanged("PermitAdd");
				}
			}
		}

		public virtual bool PermitDelete
		{
			get { return _permitDelete; }
			set
			{
				if (!ValueUtility.AreValuesEqual(value, _permitDelete))
				{
					_permitDelete = value;
					NotifyPropertyChanged("PermitDelete");
				}
			}
		}

		public virtual bool PermitView
		{
			get { return _permitView; }
			set
			{
				if (!ValueUtility.AreValuesEqual(value, _permitView))
				{
					_permitView = value;
					NotifyPropertyChanged("PermitView");
				}
			}
		}

		public virtual bool PermitModify
		{
			get { return _permitModify; }
			set
			{
				if (!ValueUtility.AreValuesEqual(value, _permitModify))
				{
					_permitModify = value;
					NotifyPropertyChanged("PermitModify");
				}
			}
		}
		/// <summary>
		/// What counts as a change here is decided by ValueUtility.AreValuesEqual, so an equal
		/// credential assigned again raises no event.
		/// </summary>
		public virtual DBCredential DBCredential
		{
			get { return _dBCredential; }
			set
			{
				if(!ValueUtility.AreValuesEqual( value, _dBCredential ) )
				{
					_dBCredential = value;
					NotifyPropertyChanged( "DBCredential" );
				}
			}
		}
		private DBCredential _dBCredential;



		#endregion
		
		#region Public Methods
		#region IEditableObject Implementations
		/// <summary>
		/// BeginEdit, CancelEdit and EndEdit follow the IEditableObject order: begin first, then
		/// either cancel or end. All of the work is done by the helper.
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
		#endregion

		#region Private methods
		/// <summary>
		/// With no subscribers the call does nothing; otherwise handlers run at once, with the
		/// property name as the event argument.
		/// </summary>
		private void NotifyPropertyChanged(string eventInformation)
		{
			if (PropertyChanged != null)
			{
				PropertyChanged(this,  new PropertyChangedEventArgs(eventInformation));
			}
		}
		#endregion
	}

	/// <summary>
	/// Constructors that take a list wrap it in a new BaseDBCredentialStaffCollection before
	/// passing it to BindingCollection, while the parameterless one uses the base default.
	/// </summary>
	[Serializable]
	public class DBCredentialStaffCollection : BindingCollection<DBCredentialStaff>
	{
		#region Constructors
		public DBCredentialStaffCollection() : base()
		{
		}

		public DBCredentialStaffCollection(System.Collections.IList l) : 
			base(new BaseDBCredentialStaffCollection(l))
		{
		}

		public DBCredentialStaffCollection(System.Collections.IList l, int maxCapacity) : 
			base(new BaseDBCredentialStaffCollection(l, maxCapacity))
		{
		}

		public DBCredentialStaffCollection(System.Collections.IList l, object source, string targetFieldName) :
			base(new BaseDBCredentialStaffCollection(l, source, targetFieldName))
		{
		}
		#endregion
	}

	/// <summary>
	/// Internal inner collection used by DBCredentialStaffCollection; each constructor only passes
	/// its arguments on to BOMCollection.
	/// </summary>
	[Serializable]
	internal class BaseDBCredentialStaffCollection : BOMCollection<DBCredentialStaff>
	{
		#region Constructors
		internal BaseDBCredentialStaffCollection() : base()
		{
		}

		internal BaseDBCredentialStaffCollection(System.Collections.IList l) : base(l)
		{
		}

		internal BaseDBCredentialStaffCollection(System.Collections.IList l, int maxCapacity) : base(l, maxCapacity)
		{
		}

		internal BaseDBCredentialStaffCollection(System.Collections.IList l, object source, string targetFieldName) : 
			base(l, source, targetFieldName)
		{
		}
		#endregion
	}
}
