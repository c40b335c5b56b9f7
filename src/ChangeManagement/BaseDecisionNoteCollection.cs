#pragma warning disable 1591

using System;
using System.Collections;
using System.Collections.Generic;


namespace BrariVan.Core.BOM.ChangeManagement
{
	/// <summary>
	/// This is the internal store behind DecisionNoteCollection, and it adds nothing to
	/// BOMCollection except its constructors.
	/// </summary>
	[Serializable]
    internal class BaseDecisionNoteCollection : BOMCollection<DecisionNote>
	{
		#region Constructors (4) 

        /// <summary>
		/// Initializes a new instance of the generic <see cref="BaseDecisionNoteCollection">BaseDecisionNoteCollection</see> class
        /// that is empty.
        /// </summary>
        internal BaseDecisionNoteCollection() : base()
        {
        }
		
		/// <summary>
		/// Initializes a new instance of the generic <see cref="BaseDecisionNoteCollection">BaseDecisionNoteCollection</see> class
		/// with all the elements copies of the IList.
		/// </summary>
		internal BaseDecisionNoteCollection( IList l ) : base( l )
		{
		}

		/// <summary>
		/// Initializes a new instance of the generic <see cref="BaseDecisionNoteCollection">BaseDecisionNoteCollection</see> class
		/// with all the elements copies of the IList w/ the max capacity specified.
		/// </summary>
		internal BaseDecisionNoteCollection( IList l, int maxCapacity ) : base( l, maxCapacity )
		{
		}

		/// <summary>
		/// Initializes a new instance of the generic <see cref="BaseDecisionNoteCollection">BaseDecisionNoteCollection</see> class
		/// with all the elements copies of the IList and making the collection aware of its parent object
		/// </summary>
		internal BaseDecisionNoteCollection( IList l, object source, string targetFieldName ) : base( l, source, targetFieldName )
		{
		}

		#endregion Constructors 
    }
}

#pragma warning restore 1591
