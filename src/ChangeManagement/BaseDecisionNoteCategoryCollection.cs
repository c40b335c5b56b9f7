#pragma warning disable 1591

using System;
using System.Collections;
using System.Collections.Generic;


namespace BrariVan.Core.BOM.ChangeManagement
{
	/// <summary>
	/// This is the internal store behind DecisionNoteCategoryCollection, and all behaviour beyond
	/// construction comes from BOMCollection.
	/// </summary>
	[Serializable]
    internal class BaseDecisionNoteCategoryCollection : BOMCollection<DecisionNoteCategory>
	{
		#region Constructors (4) 

        /// <summary>
		/// Initializes a new instance of the generic <see cref="BaseDecisionNoteCategoryCollection">BaseDecisionNoteCategoryCollection</see> class
        /// that is empty.
        /// </summary>
        internal BaseDecisionNoteCategoryCollection() : base()
        {
        }
		
		/// <summary>
		/// Initializes a new instance of the generic <see cref="BaseDecisionNoteCategoryCollection">BaseDecisionNoteCategoryCollection</see> class
		/// with all the elements copies of the IList.
		/// </summary>
		internal BaseDecisionNoteCategoryCollection( IList l ) : base( l )
		{
		}

		/// <summary>
		/// Initializes a new instance of the generic <see cref="BaseDecisionNoteCategoryCollection">BaseDecisionNoteCategoryCollection</see> class
		/// with all the elements copies of the IList w/ the max capacity specified.
		/// </summary>
		internal BaseDecisionNoteCategoryCollection( IList l, int maxCapacity ) : base( l, maxCapacity )
		{
		}

		/// <summary>
		/// Initializes a new instance of the generic <see cref="BaseDecisionNoteCategoryCollection">BaseDecisionNoteCategoryCollection</see> class
		/// with all the elements copies of the IList and making the collection aware of its parent object
		/// </summary>
		internal BaseDecisionNoteCategoryCollection( IList l, object source, string targetFieldName ) : base( l, source, targetFieldName )
		{
		}

		#endregion Constructors 
    }
}

#pragma warning restore 1591
