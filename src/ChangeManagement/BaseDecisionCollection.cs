#pragma warning disable 1591

using System;
using System.Collections;
using System.Collections.Generic;


namespace BrariVan.Core.BOM.ChangeManagement
{
	/// <summary>
	/// This is the internal store behind DecisionCollection, so the Get and TryGetNextDecision
	/// lookups run over its items.
	/// </summary>
	[Serializable]
    internal class BaseDecisionCollection : BOMCollection<Decision>
	{
		#region Constructors (4) 

        /// <summary>
		/// Initializes a new instance of the generic <see cref="BaseDecisionCollection">BaseDecisionCollection</see> class
        /// that is empty.
        /// </summary>
        internal BaseDecisionCollection() : base()
        {
        }
		
		/// <summary>
		/// Initializes a new instance of the generic <see cref="BaseDecisionCollection">BaseDecisionCollection</see> class
		/// with all the elements copies of the IList.
		/// </summary>
		internal BaseDecisionCollection( IList l ) : base( l )
		{
		}

		/// <summary>
		/// Initializes a new instance of the generic <see cref="BaseDecisionCollection">BaseDecisionCollection</see> class
		/// with all the elements copies of the IList w/ the max capacity specified.
		/// </summary>
		internal BaseDecisionCollection( IList l, int maxCapacity ) : base( l, maxCapacity )
		{
		}

		/// <summary>
		/// Initializes a new instance of the generic <see cref="BaseDecisionCollection">BaseDecisionCollection</see> class
		/// with all the elements copies of the IList and making the collection aware of its parent object
		/// </summary>
		internal BaseDecisionCollection( IList l, object source, string targetFieldName ) : base( l, source, targetFieldName )
		{
		}

		#endregion Constructors 
    }
}

#pragma warning restore 1591
