#pragma warning disable 1591

using System;
using System.ComponentModel;
using BrariVan.Utility.Common;
using Iesi.Collections.Generic;


namespace BrariVan.Core.BOM.ChangeManagement
{
	/// <summary>
	/// This read-only view of a reviewer has no User field and no edit support, unlike
	/// ChangeReviewer.
	/// </summary>
	public class ChangeReviewerInfo : IBOMInfoObjectWithId, IBOMInfoObject, IIdentifiable<int>, IComboBoxObject, IClonableBOMObject
	{
		#region Properties (7) 

		private int _id;
        private int _order;
        private String _fullName;
        /// <summary>
        /// There is no setter, so the policy is only ever assigned here or copied by Clone.
        /// </summary>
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
                // A set to an equal value returns early, so no change event fires for it.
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

		#endregion Properties 

        #region Constructors (2) 

		/// <summary>
		/// Unlike ChangeReviewer, this needs no edit helper, because the info type does not support
		/// BeginEdit or CancelEdit.
		/// </summary>
		public ChangeReviewerInfo()
		{
		}

		/// <summary>
		/// This does not chain to the default constructor, which does no work anyway. The values go
		/// through the setters before any handler can be attached.
		/// </summary>
		public ChangeReviewerInfo( String fullName, Int32 order )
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
            return "ChangeReviewerInfo:" + Id;
        }

		/// <summary>
		/// Used to create a copy of the BOMObject.
		/// </summary>
		/// <returns>Returns a clone of this object.</returns>
        public object Clone()
		{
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
			// Subscribers are not copied, so the clone starts with no PropertyChanged handlers.
			ChangeReviewerInfo clone = new ChangeReviewerInfo();

			if ( ! clearId )
			{
				clone._id = _id;
			}

			clone._order = _order;
			clone._fullName = _fullName;
			// The policy reference is shared with the original and is not copied.
			clone._policy = _policy;

			return clone;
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
			// With no subscribers this does nothing, so setters are cheap until a binding
			// attaches.
			if ( PropertyChanged != null )
			{
				PropertyChanged( this, new PropertyChangedEventArgs( eventInformation ) );
			}
		}
        #endregion Methods 
    }
}

#pragma warning restore 1591
