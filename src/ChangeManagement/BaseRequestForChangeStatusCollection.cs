#pragma warning disable 1591

using System;
using System.Collections;
using System.Collections.Generic;


namespace BrariVan.Core.BOM.ChangeManagement
{
	/// <summary>
	/// This is the internal store behind RequestForChangeStatusCollection, and every constructor
	/// passes straight through to BOMCollection.
	/// </summary>
	[Serializable]
    internal class BaseRequestForChangeStatusCollection : BOMCollection<RequestForChangeStatus>
	{
		#region Constructors (4) 

        /// <summary>
		/// Initializes a new instance of the generic <see cref="BaseRequestForChangeStatusCollection">BaseRequestForChangeStatusCollection</see> class
        /// that is empty.
        /// </summary>
        internal BaseRequestForChangeStatusCollection() : base()
        {
        }
		
		/// <summary>
		/// Initializes a new instance of the generic <see cref="BaseRequestForChangeStatusCollection">BaseRequestForChangeStatusCollection</see> class
		/// with all the elements copies of the IList.
		/// </summary>
		internal BaseRequestForChangeStatusCollection( IList l ) : base( l )
		{
		}

		/// <summary>
		/// Initializes a new instance of the generic <see cref="BaseRequestForChangeStatusCollection">BaseRequestForChangeStatusCollection</see> class
		/// with all the elements copies of the IList w/ the max capacity specified.
		/// </summary>
		internal BaseRequestForChangeStatusCollection( IList l, int maxCapacity ) : base( l, maxCapacity )
		{
		}

		/// <summary>
		/// Initializes a new instance of the generic <see cref="BaseRequestForChangeStatusCollection">BaseRequestForChangeStatusCollection</see> class
		/// with all the elements copies of the IList and making the collection aware of its parent object
		/// </summary>
		internal BaseRequestForChangeStatusCollection( IList l, object source, string targetFieldName ) : base( l, source, targetFieldName )
		{
		}

		#endregion Constructors 
    }
}

#pragma warning restore 1591
