using System;
using System.ComponentModel;

using BrariVan.Utility.Common;
using BrariVan.Core.DataAccess;

namespace BrariVan.Core.BOM.ChangeManagement
{
	/// <summary>
	/// Class RequestForChangeStatus identifies the types of request status available to employees.
	/// This object is static in the database. The integer value is the key value for
	/// each request status and is defined in this class. Descriptions of the types
	/// are also stored in the database with the integer value as the primary key.
	/// </summary>
	[GenerateDAO(true)]
	public class RequestForChangeStatus :
		IClonableBOMObject,
		IBOMObjectWithId,
		INotifyPropertyChanged,
		IEditableObject
	{
	    #region Definitions
		/// <summary>
		/// Backs the IEditableObject members below.
		/// </summary>
		EditableObjectHelper _editableObjectHelper;

	    int _id;
	    string _name;
	    string _localizedName;
		#endregion

	    #region Constructors
		/// <summary>
		/// Constructor sets up defaults
		/// </summary>
		public RequestForChangeStatus()
		{
			_editableObjectHelper = new EditableObjectHelper( this );
		}

	    #endregion

	    #region Properties
		/// <summary>
		/// Gets the id of this object.
		/// Will return 0 if the object has not been saved to the database yet.
		/// </summary>
	    public virtual int Id
	    {
			get { return _id; }
	    }

	    /// <summary>
	    /// Returns the name of the request status
	    /// </summary>
	    public string Name
	    {
			get { return _name; }
			set
			{
				// PropertyChanged is raised only when the name actually changes.
				if ( !ValueUtility.AreValuesEqual( value, _name ) )
				{
					_name = value;
					NotifyPropertyChanged( "Name" );
				}
			}
	    }

		/// <summary>
		/// Gets and sets the localized name of the related request status.
		/// </summary>
		public string LocalizedName
		{
			get { return _localizedName; }
			set
			{
				// Unlike Name, a change here raises no PropertyChanged.
				if ( !ValueUtility.AreValuesEqual( value, _localizedName ) )
				{
					_localizedName = value;
				}
			}
		}
		#endregion

		#region ToString

		/// <summary>
		/// Returns the request status as a string.
		/// </summary>
		/// <returns>The object as a string.</returns>
		public override string ToString()
		{
			// The result carries only the id, which is 0 until the status is saved.
			return( "RequestForChangeStatus:" + Id );
		}
		#endregion

		#region Clonable Members

		/// <summary>
		/// Creates a clone copy of this object.
		/// </summary>
		/// <returns>The cloned object.</returns>
		public object Clone()
		{
			return Clone( true );
		}

		/// <summary>
		/// Creates a clone copy of this object.
		/// </summary>
		/// <param name="deepClone">When true, all properties that are a database managed
		/// object will also be cloned. When false, the references to these objects will be
		/// copied.</param>
		/// <returns>The cloned object.</returns>
		public object Clone( bool deepClone )
		{
			return Clone( deepClone, false );
		}

		/// <summary>
		/// Creates a clone copy of this object.
		/// </summary>
		/// <param name="deepClone">When true, all properties that are a database managed
		/// object will also be cloned. When false, the references to these objects will be
		/// copied.</param>
		/// <param name="clearId">When true, the cloned object's database id is set to 0, 
		/// to allow it to be written to the database as new object.
		/// Dependent objects like properties are only cloned if deep clone is specified.
		/// Again, only the dependent objects have the id cleared, not the object itself.</param>
		/// <returns>The cloned object.</returns>
		public object Clone( bool deepClone, bool clearId )
		{
			// The clone carries the id (unless clearId is set) and the name. The clone has no
			// dependent objects, so deepClone has no effect.
			RequestForChangeStatus cloned = new RequestForChangeStatus();
			if ( !clearId )
			{
				cloned._id = _id;
			}
			cloned._name = _name;
			return cloned;
		}

		#endregion

		#region IEditableObject Members
		/// <summary>
		/// Begins an edit on an object.
		/// </summary>
		public void BeginEdit()
		{
			_editableObjectHelper.BeginEdit();
		}

		/// <summary>
		/// Discards changes since the last BeginEdit call.
		/// This method is not supported at this time.
		/// </summary>
		public void CancelEdit()
		{
			_editableObjectHelper.CancelEdit();
		}

		/// <summary>
		/// Pushes changes since the last BeginEdit call.
		/// </summary>
		public void EndEdit()
		{
			_editableObjectHelper.EndEdit();
		}

		#endregion

	    #region INotifyPropertyChanged Members

		/// <summary>
		/// The handler field is excluded from serialization so that subscribers do not travel with
		/// a serialized copy.
		/// </summary>
		[NonSerialized]
		PropertyChangedEventHandler _notifyPropertyChanged;

		/// <summary>
		/// Event triggered when a property is changed in the request status.
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged
		{
			add { _notifyPropertyChanged += value; }
			remove { _notifyPropertyChanged -= value; }
		}

		/// <summary>
		/// Triggers when a value is changed on this object.
		/// </summary>
		/// <param name="eventInformation">Parameter containing the property that 
		/// was changed.</param>
		void NotifyPropertyChanged( string eventInformation )
		{
			// With no subscribers, nothing is raised.
			if ( _notifyPropertyChanged != null ) _notifyPropertyChanged( this, 
				new PropertyChangedEventArgs( eventInformation ) );
		}
	   #endregion
	}
}
