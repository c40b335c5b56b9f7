#pragma warning disable 1591

using System;
using System.Collections;
using System.Collections.Generic;


namespace BrariVan.Core.BOM.ChangeManagement
{
	/// <summary>
	/// This is the internal store behind DecisionNoteCategoryInfoCollection, and only this assembly
	/// can construct it.
	/// </summary>
	[Serializable]
    internal class BaseDecisionNoteCategoryInfoCollection : BOMCollection<DecisionNoteCategoryInfo>
	{
		#region Constructors (4) 

        /// <summary>
		/// Initializes a new instance of the generic <see cref="BaseDecisionNoteCategoryInfoCollection">BaseDecisionNoteCategoryInfoCollection</see> class
        /// that is empty.
        /// </summary>
        internal BaseDecisionNoteCategoryInfoCollection() : base()
        {
        }
		
		/// <summary>
		/// Initializes a new instance of the generic <see cref="BaseDecisionNoteCategoryInfoCollection">BaseDecisionNoteCategoryInfoCollection</see> class
		/// with all the elements copies of the IList.
		/// </summary>
		internal BaseDecisionNoteCategoryInfoCollection( IList l ) : base( l )
		{
		}

		/// <summary>
		/// Initializes a new instance of the generic <see cref="BaseDecisionNoteCategoryInfoCollection">BaseDecisionNoteCategoryInfoCollection</see> class
		/// with all the elements copies of the IList w/ the max capacity specified.
		/// </summary>
		internal BaseDecisionNoteCategoryInfoCollection( IList l, int maxCapacity ) : base( l, maxCapacity )
		{
		}

		/// <summary>
		/// Initializes a new instance of the generic <see cref="BaseDecisionNoteCategoryInfoCollection">BaseDecisionNoteCategoryInfoCollection</see> class
		/// with all the elements copies of the IList and making the collection aware of its parent object
		/// </summary>
		internal BaseDecisionNoteCategoryInfoCollection( IList l, object source, string targetFieldName ) : base( l, source, targetFieldName )
		{
		}

		#endregion Constructors 
    }
}

#pragma warning restore 1591
