#pragma warning disable 1591

using System;
using System.Collections;
using System.Collections.Generic;
using BrariVan.Core.BOM.ChangeManagement;


namespace BrariVan.Core.BOM.ChangeManagement
{
	/// <summary>
	/// This is the public list of policies, and the non-empty constructors wrap an internal store
	/// that holds the items.
	/// </summary>
	[Serializable]
	public class ChangeManagementPolicyCollection : BindingCollection<ChangeManagementPolicy>
	{
        /// <summary>
		/// Initializes a new instance of the generic <see cref="ChangeManagementPolicyCollection">ChangeManagementPolicyCollection</see> class
        /// that is empty.
        /// </summary>
        public ChangeManagementPolicyCollection()
            : base()
        {
        }
		
		/// <summary>
		/// Initializes a new instance of the generic <see cref="ChangeManagementPolicyCollection">ChangeManagementPolicyCollection</see> class
		/// with all the elements copies of the IList.
		/// </summary>
		public ChangeManagementPolicyCollection( IList l )
            : base( new BaseChangeManagementPolicyCollection( l ) )
		{
		}

		/// <summary>
		/// Initializes a new instance of the generic <see cref="ChangeManagementPolicyCollection">ChangeManagementPolicyCollection</see> class
		/// with all the elements copies of the IList w/ the max capacity specified.
		/// </summary>
		public ChangeManagementPolicyCollection( IList l, int maxCapacity )
            : base( new BaseChangeManagementPolicyCollection( l, maxCapacity ) )
		{
		}

		/// <summary>
		/// Initializes a new instance of the generic <see cref="ChangeManagementPolicyCollection">ChangeManagementPolicyCollection</see> class
		/// with all the elements copies of the IList and making the collection aware of its parent object
		/// </summary>
		public ChangeManagementPolicyCollection( IList l, object source, string targetFieldName )
            : base( new BaseChangeManagementPolicyCollection( l, source, targetFieldName ) )
		{
		}

		/// <summary>
		/// Overridden to handle creating the new object and setting the name.
		/// </summary>
		/// <param name="keyString">The name of the null object to create.</param>
		/// <returns>An object with all of its field set to their null fields and the specified name</returns>
		public override object GetNullRepresentation( string keyString )
		{
			// The placeholder has no Id, and keyString becomes its Name, which is where any
			// display text comes from.
			ChangeManagementPolicy nullValue = new ChangeManagementPolicy();

			nullValue.Name = keyString;

			return nullValue;
		}
	}
}

#pragma warning restore 1591
