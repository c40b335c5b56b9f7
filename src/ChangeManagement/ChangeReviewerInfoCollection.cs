#pragma warning disable 1591

using System;
using System.Collections;
using System.Collections.Generic;


namespace BrariVan.Core.BOM.ChangeManagement
{
	/// <summary>
	/// This is the public list of reviewer info objects, and the non-empty constructors wrap the
	/// internal base collection.
	/// </summary>
	[Serializable]
	public class ChangeReviewerInfoCollection : BindingCollection<ChangeReviewerInfo>
	{
		#region Constructors (4) 

        /// <summary>
		/// Initializes a new instance of the generic <see cref="ChangeReviewerInfoCollection">ChangeReviewerInfoCollection</see> class
        /// that is empty.
        /// </summary>
        public ChangeReviewerInfoCollection()
            : base()
        {
        }
		
		/// <summary>
		/// Initializes a new instance of the generic <see cref="ChangeReviewerInfoCollection">ChangeReviewerInfoCollection</see> class
		/// with all the elements copies of the IList.
		/// </summary>
		public ChangeReviewerInfoCollection( IList l )
            : base( new BaseChangeReviewerInfoCollection( l ) )
		{
		}

		/// <summary>
		/// Initializes a new instance of the generic <see cref="ChangeReviewerInfoCollection">ChangeReviewerInfoCollection</see> class
		/// with all the elements copies of the IList w/ the max capacity specified.
		/// </summary>
		public ChangeReviewerInfoCollection( IList l, int maxCapacity )
            : base( new BaseChangeReviewerInfoCollection( l, maxCapacity ) )
		{
		}

		/// <summary>
		/// Initializes a new instance of the generic <see cref="ChangeReviewerInfoCollection">ChangeReviewerInfoCollection</see> class
		/// with all the elements copies of the IList and making the collection aware of its parent object
		/// </summary>
		public ChangeReviewerInfoCollection( IList l, object source, string targetFieldName )
            : base( new BaseChangeReviewerInfoCollection( l, source, targetFieldName ) )
		{
		}

		#endregion Constructors 
	}
}

#pragma warning restore 1591
