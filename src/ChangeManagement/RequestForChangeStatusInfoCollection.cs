#pragma warning disable 1591

using System;
using System.Collections;
using System.Collections.Generic;


namespace BrariVan.Core.BOM.ChangeManagement
{
	/// <summary>
	/// This is the public list of request status info objects, and the constructors that take a
	/// list wrap the internal base collection.
	/// </summary>
	[Serializable]
	public class RequestForChangeStatusInfoCollection : BindingCollection<RequestForChangeStatusInfo>
	{
		#region Constructors (4) 

        /// <summary>
		/// Initializes a new instance of the generic <see cref="RequestForChangeStatusInfoCollection">RequestForChangeStatusInfoCollection</see> class
        /// that is empty.
        /// </summary>
        public RequestForChangeStatusInfoCollection()
            : base()
        {
        }
		
		/// <summary>
		/// Initializes a new instance of the generic <see cref="RequestForChangeStatusInfoCollection">RequestForChangeStatusInfoCollection</see> class
		/// with all the elements copies of the IList.
		/// </summary>
		public RequestForChangeStatusInfoCollection( IList l )
            : base( new BaseRequestForChangeStatusInfoCollection( l ) )
		{
		}

		/// <summary>
		/// Initializes a new instance of the generic <see cref="RequestForChangeStatusInfoCollection">RequestForChangeStatusInfoCollection</see> class
		/// with all the elements copies of the IList w/ the max capacity specified.
		/// </summary>
		public RequestForChangeStatusInfoCollection( IList l, int maxCapacity )
            : base( new BaseRequestForChangeStatusInfoCollection( l, maxCapacity ) )
		{
		}

		/// <summary>
		/// Initializes a new instance of the generic <see cref="RequestForChangeStatusInfoCollection">RequestForChangeStatusInfoCollection</see> class
		/// with all the elements copies of the IList and making the collection aware of its parent object
		/// </summary>
		public RequestForChangeStatusInfoCollection( IList l, object source, string targetFieldName )
            : base( new BaseRequestForChangeStatusInfoCollection( l, source, targetFieldName ) )
		{
		}

		#endregion Constructors 
	}
}

#pragma warning restore 1591
