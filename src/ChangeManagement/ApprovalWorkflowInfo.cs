#pragma warning disable 1591

using System;
using BrariVan.Utility.Common;
using Iesi.Collections.Generic;


namespace BrariVan.Core.BOM.ChangeManagement
{
	/// <summary>
	/// This is lookup data whose Id maps onto ApprovalWorkflowType through the Enum property.
	/// </summary>
	public class ApprovalWorkflowInfo : IBOMInfoObjectWithId, IBOMInfoObject, IIdentifiable<int>, IComboBoxObject, IClonableBOMObject
	{
		#region Properties (4) 

		private int _id;
        private String _name;
		private String _localizedName;

        /// <summary>The human readable unique string identifier for this object.</summary>
		public virtual int Id
		{
			get
			{
				return _id;
			}
		}

        /// <summary>Name</summary>
        public String Name
        {
            get
            {
                return _name;
            }
            set
            {
                // Name and LocalizedName raise no change events, so bound controls do not refresh
                // when they change.
                if ( ! ValueUtility.AreValuesEqual( value, _name ) )
                {
                    _name = value;
                }
            }
        }

		/// <summary>
		/// The localized Name field of the object.
		/// </summary>
        public string LocalizedName
		{
			get { return _localizedName; }
			set 
			{
				if ( ! ValueUtility.AreValuesEqual( value, _localizedName ) )
				{
					_localizedName = value;
				}
			}
		}

		/// <summary>
		/// The equivalent enum to the object's Id.
		/// </summary>
        public ApprovalWorkflowType Enum
		{
			get
			{
				// A plain cast does not check the value, so an Id with no matching member still
				// yields an undefined enum value. The default Id of 0 casts to the member with
				// value 0.
				return ( ApprovalWorkflowType )Id;
			}
		}
		#endregion Properties 

        #region Constructors (1) 

		public ApprovalWorkflowInfo()
		{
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
            return "ApprovalWorkFlowInfo:" + Id;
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
			// Id, Name and LocalizedName are copied.
			ApprovalWorkflowInfo clone = new ApprovalWorkflowInfo();

			if ( ! clearId )
			{
				clone._id = _id;
			}

			clone._name = _name;
			clone._localizedName = _localizedName;

			return clone;
		}
        #endregion Methods 
    }
}

#pragma warning restore 1591
