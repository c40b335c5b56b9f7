#pragma warning disable 1591

using System;
using System.ComponentModel;
using Iesi.Collections.Generic;
using BrariVan.Core.BOM.Administration;
using BrariVan.Core.DataAccess;
using BrariVan.Utility.Common;


namespace BrariVan.Core.BOM.ChangeManagement
{
    /// <summary>
    /// Only the object's own fields are held here, and the reviewer refers to its user and policy
    /// without owning them.
    /// </summary>
    [GenerateDAO(true)]
	public class ChangeReviewer : IClonableBOMObject , IEditableObject, IBOMObjectWithId, IBOMObject, IIdentifiable<int>, INotifyPropertyChanged
	{
		/// <summary>
		/// The helper is created in every constructor, so BeginEdit, CancelEdit and EndEdit can be
		/// called on any instance without a null check.
		/// </summary>
		private EditableObjectHelper _editableObjectHelper;
		#region Properties (11) 

		/// <summary>
		/// This has no setter, so the id is only ever assigned here or copied by Clone.
		/// </summary>
		private int _id;
        private int _order;
        private String _fullName;
        private User _user;

		private ChangeManagementPolicy _policy;

        /// <summary>The human readable unique string identifier for this object.</summary>
		public virtual int Id
		{
			get
			{
				return _id;
			}
		}

        /// <summary>Order</summary>
        public Int32 Order
        {
            get
            {
                return _order;
            }
            set
            {
                // A set to an equal value returns early, so listeners get no PropertyChanged event
                // and nothing is counted as a change.
                if ( ! ValueUtility.AreValuesEqual( value, _order ) )
                {
                    _order = value;
                    NotifyPropertyChanged( "Order" );
                }
            }
        }

        /// <summary>The name of the object contained.</summary>
        public String FullName
        {
            get
            {
                return _fullName;
            }
            set
            {
                if ( ! ValueUtility.AreValuesEqual( value, _fullName ) )
                {
                    _fullName = value;
                    NotifyPropertyChanged( "FullName" );
                }
            }
        }

        /// <summary>
        /// This has no setter, so the policy is only ever assigned here or copied by Clone.
        /// </summary>
        protected virtual ChangeManagementPolicy Policy
		{
			get
			{
				return _policy;
			}
		}

        /// <summary>User</summary>
        public User User
        {
            get
            {
                return _user;
            }
            set
            {
                if ( ! ValueUtility.AreValuesEqual( value, _user ) )
                {
                    // A null user leaves FullName as it was, so the old name stays after the user
                    // is cleared.
                    if ( value != null )
                    {
                        // This writes the field directly, so no "FullName" event is raised and
                        // only "User" is reported. Bound views must refresh the name from that
                        // event.
                        _fullName = value.FullName;
                    }

                    _user = value;
                    NotifyPropertyChanged( "User" );
                }
            }
        }

		#endregion Properties 

		#region Constructors (2) 

        public ChangeReviewer()
		{
			_editableObjectHelper = new EditableObjectHelper( this );
		}

		/// <summary>
		/// Both values go through the property setters, but no handler can be attached yet, so no
		/// events are seen.
		/// </summary>
		public ChangeReviewer( String fullName, Int32 order )
			: this()
		{
			FullName = fullName;
			Order = order;
		}

		#endregion Constructors 

		#region Methods (5) 

        /// <summary>
        /// Returns a <see cref="System.String">String</see> that represents the object.
        /// </summary>
        /// <returns>A <see cref="System.String">String</see> that contains a debug friendly summary of the
        /// object.</returns>
        public override String ToString()
        {
            return "ChangeReviewer:" + Id;
        }

		/// <summary>
		/// Used to create a copy of the BOMObject.
		/// </summary>
		/// <returns>Returns a clone of this object.</returns>
        public object Clone()
		{
			// The parameterless Clone passes true for deep cloning and keeps the Id.
			return this.Clone( true );
		}

		/// <summary>
		/// Used to create a copy of the BOMObject.  Also clones any child bom object collections.
		/// </summary>
		/// <param name="deepClone">If true then any child collections are also cloned</param>
		/// <returns>Returns a clone of this object.</returns>
        public object Clone( bool deepClone )
		{
			return Clone( deepClone, false );
		}

		/// <summary>
		/// Used to create a copy of the BOMObject.  Also clones any child bom object collections.
		/// </summary>
		/// <param name="deepClone">If true then any child collections are also cloned</param>
		/// <param name="clearId">If true then the clone's Id field is left unset on the new copy.</param>
		/// <returns>Returns a clone of this object.</returns>
        public object Clone( bool deepClone, bool clearId )
		{
			// Clone always builds a new object, so the copy gets its own edit helper and no
			// PropertyChanged subscribers.
			ChangeReviewer clone = new ChangeReviewer();

			if ( ! clearId )
			{
				clone._id = _id;
			}

			clone._order = _order;
			clone._fullName = _fullName;
            // The User and Policy references are shared with the original, so a change to either
            // object shows through both copies.
            clone._user = _user;
			clone._policy = _policy;

			return clone;
		}


		/// <summary>Starts an edit on this object.</summary>
		public void BeginEdit()
		{
			_editableObjectHelper.BeginEdit();
		}

		/// <summary>Cancels an edit to this object. Reset the objects properties to the saved values that were stored during <see cref="BeginEdit">BeginEdit</see></summary>
		public void CancelEdit()
		{
			_editableObjectHelper.CancelEdit();
		}

		/// <summary>Ends the edit to this object.</summary>
		public void EndEdit()
		{
			_editableObjectHelper.EndEdit();
		}

#pragma warning disable 67
		/// <summary>
		/// Raised when any of the properties of this object change.
		/// </summary>
		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
#pragma warning restore 67

		/// <summary>
		/// Raises the PropertyChanged event.
		/// </summary>
		/// <param name="eventInformation">The name of the property that will change on <see cref="System.ComponentModel.PropertyChangedEventArgs">PropertyChangedEventArgs</see></param>
		private void NotifyPropertyChanged( string eventInformation )
		{
			// The handler is read twice, so a subscriber removed on another thread between the
			// check and the call could leave it null.
			if ( PropertyChanged != null )
			{
				PropertyChanged( this, new PropertyChangedEventArgs( eventInformation ) );
			}
		}
        #endregion Methods 
    }
}

#pragma warning restore 1591
