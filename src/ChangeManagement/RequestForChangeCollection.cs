#pragma warning disable 1591

using System;
using System.Collections;
using System.Collections.Generic;
using BrariVan.Core.BOM.ChangeManagement;


namespace BrariVan.Core.BOM.ChangeManagement
{
	/// <summary>
	/// This is the public list of requests for change, and the non-empty constructors wrap the
	/// internal base collection.
	/// </summary>
	[Serializable]
	public class RequestForChangeCollection : BindingCollection<RequestForChange>
	{
		#region Constructors (4) 

        /// <summary>
		/// Initializes a new instance of the generic <see cref="RequestForChangeCollection">RequestForChangeCollection</see> class
        /// that is empty.
        /// </summary>
        public RequestForChangeCollection()
            : base()
        {
        }
		
		/// <summary>
		/// Initializes a new instance of the generic <see cref="RequestForChangeCollection">RequestForChangeCollection</see> class
		/// with all the elements copies of the IList.
		/// </summary>
		public RequestForChangeCollection( IList l )
            : base( new BaseRequestForChangeCollection( l ) )
		{
		}

		/// <summary>
		/// Initializes a new instance of the generic <see cref="RequestForChangeCollection">RequestForChangeCollection</see> class
		/// with all the elements copies of the IList w/ the max capacity specified.
		/// </summary>
		public RequestForChangeCollection( IList l, int maxCapacity )
            : base( new BaseRequestForChangeCollection( l, maxCapacity ) )
		{
		}

		/// <summary>
		/// Initializes a new instance of the generic <see cref="RequestForChangeCollection">RequestForChangeCollection</see> class
		/// with all the elements copies of the IList and making the collection aware of its parent object
		/// </summary>
		public RequestForChangeCollection( IList l, object source, string targetFieldName )
            : base( new BaseRequestForChangeCollection( l, source, targetFieldName ) )
		{
		}

		#endregion Constructors 
	}
}

#pragma warning restore 1591
