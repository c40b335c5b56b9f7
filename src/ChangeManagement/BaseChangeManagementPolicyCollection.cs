#pragma warning disable 1591

using System;
using System.Collections;
using System.Collections.Generic;


namespace BrariVan.Core.BOM.ChangeManagement
{
	/// <summary>
	/// This is the internal store behind ChangeManagementPolicyCollection, and only this assembly
	/// can create it directly.
	/// </summary>
	[Serializable]
    internal class BaseChangeManagementPolicyCollection : BOMCollection<ChangeManagementPolicy>
	{
		#region Constructors (4) 

        /// <summary>
		/// Initializes a new instance of the generic <see cref="BaseChangeManagementPolicyCollection">BaseChangeManagementPolicyCollection</see> class
        /// that is empty.
        /// </summary>
        internal BaseChangeManagementPolicyCollection() : base()
        {
        }
		
		/// <summary>
		/// Initializes a new instance of the generic <see cref="BaseChangeManagementPolicyCollection">BaseChangeManagementPolicyCollection</see> class
		/// with all the elements copies of the IList.
		/// </summary>
		internal BaseChangeManagementPolicyCollection( IList l ) : base( l )
		{
		}

		/// <summary>
		/// Initializes a new instance of the generic <see cref="BaseChangeManagementPolicyCollection">BaseChangeManagementPolicyCollection</see> class
		/// with all the elements copies of the IList w/ the max capacity specified.
		/// </summary>
		internal BaseChangeManagementPolicyCollection( IList l, int maxCapacity ) : base( l, maxCapacity )
		{
		}

		/// <summary>
		/// Initializes a new instance of the generic <see cref="BaseChangeManagementPolicyCollection">BaseChangeManagementPolicyCollection</see> class
		/// with all the elements copies of the IList and making the collection aware of its parent object
		/// </summary>
		internal BaseChangeManagementPolicyCollection( IList l, object source, string targetFieldName ) : base( l, source, targetFieldName )
		{
		}

		#endregion Constructors 
    }
}

#pragma warning restore 1591
