#pragma warning disable 1591

using System;
using System.Collections;
using System.Collections.Generic;


namespace BrariVan.Core.BOM.ChangeManagement
{
	/// <summary>
	/// This is the internal store behind ChangeReviewerInfoCollection, and it adds nothing to
	/// BOMCollection except its constructors.
	/// </summary>
	[Serializable]
    internal class BaseChangeReviewerInfoCollection : BOMCollection<ChangeReviewerInfo>
	{
		#region Constructors (4) 

        /// <summary>
		/// Initializes a new instance of the generic <see cref="BaseChangeReviewerInfoCollection">BaseChangeReviewerInfoCollection</see> class
        /// that is empty.
        /// </summary>
        internal BaseChangeReviewerInfoCollection() : base()
        {
        }
		
		/// <summary>
		/// Initializes a new instance of the generic <see cref="BaseChangeReviewerInfoCollection">BaseChangeReviewerInfoCollection</see> class
		/// with all the elements copies of the IList.
		/// </summary>
		internal BaseChangeReviewerInfoCollection( IList l ) : base( l )
		{
		}

		/// <summary>
		/// Initializes a new instance of the generic <see cref="BaseChangeReviewerInfoCollection">BaseChangeReviewerInfoCollection</see> class
		/// with all the elements copies of the IList w/ the max capacity specified.
		/// </summary>
		internal BaseChangeReviewerInfoCollection( IList l, int maxCapacity ) : base( l, maxCapacity )
		{
		}

		/// <summary>
		/// Initializes a new instance of the generic <see cref="BaseChangeReviewerInfoCollection">BaseChangeReviewerInfoCollection</see> class
		/// with all the elements copies of the IList and making the collection aware of its parent object
		/// </summary>
		internal BaseChangeReviewerInfoCollection( IList l, object source, string targetFieldName ) : base( l, source, targetFieldName )
		{
		}

		#endregion Constructors 
    }
}
#pragma warning restore 1591
