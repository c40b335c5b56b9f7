#pragma warning disable 1591

using System;
using System.Collections;
using System.Collections.Generic;
using BrariVan.Core.BOM.ChangeManagement;


namespace BrariVan.Core.BOM.ChangeManagement
{
	/// <summary>
	/// This is the public list of request statuses, and the non-empty constructors wrap the
	/// internal base collection.
	/// </summary>
	[Serializable]
	public class RequestForChangeStatusCollection : BindingCollection<RequestForChangeStatus>
	{
		#region Constructors (4) 

        /// <summary>
		/// Initializes a new instance of the generic <see cref="RequestForChangeStatusCollection">RequestForChangeStatusCollection</see> class
        /// that is empty.
        /// </summary>
        public RequestForChangeStatusCollection()
            : base()
        {
        }
		
		/// <summary>
		/// Initializes a new instance of the generic <see cref="RequestForChangeStatusCollection">RequestForChangeStatusCollection</see> class
		/// with all the elements copies of the IList.
		/// </summary>
		public RequestForChangeStatusCollection( IList l )
            : base( new BaseRequestForChangeStatusCollection( l ) )
		{
		}

		/// <summary>
		/// Initializes a new instance of the generic <see cref="RequestForChangeStatusCollection">RequestForChangeStatusCollection</see> class
		/// with all the elements copies of the IList w/ the max capacity specified.
		/// </summary>
		public RequestForChangeStatusCollection( IList l, int maxCapacity )
            : base( new BaseRequestForChangeStatusCollection( l, maxCapacity ) )
		{
		}

		/// <summary>
		/// Initializes a new instance of the generic <see cref="RequestForChangeStatusCollection">RequestForChangeStatusCollection</see> class
		/// with all the elements copies of the IList and making the collection aware of its parent object
		/// </summary>
		public RequestForChangeStatusCollection( IList l, object source, string targetFieldName )
            : base( new BaseRequestForChangeStatusCollection( l, source, targetFieldName ) )
		{
		}

		#endregion Constructors 
	}
}

#pragma warning restore 1591
