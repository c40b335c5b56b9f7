#pragma warning disable 1591

using System;
using System.Collections;
using System.Collections.Generic;
using BrariVan.Core.BOM.ChangeManagement;


namespace BrariVan.Core.BOM.ChangeManagement
{
	/// <summary>
	/// Both lookups below scan the items in enumeration order, so each call costs O(n).
	/// </summary>
	[Serializable]
    public class DecisionCollection : BindingCollection<Decision>
	{
		/// <summary>
		/// Accesses the decision in the collection based on the Id (as compared to Index).
		/// </summary>
		/// <exception cref="ArgumentOutOfRangeException"> Thrown if the element's Id is not found in the collection.</exception>
		/// <returns>The decision Id specified.</returns>
		public Decision Get( int decisionId )
		{
			// Find the specified item.
			bool found = false;
			Decision returnValue = null;

			// If ids are duplicated, the first match in enumeration order is returned.
			foreach ( Decision rhs in this )
			{
				if ( rhs.Id == decisionId )
				{
					returnValue = rhs;
					found = true;
					break;
				}
			}

			// Test for the presence of the decision
			if ( found == false )
			{
				// A missing id throws here instead of returning null, so callers that only want to
				// test for an id should use a search that cannot fail.
				throw new ArgumentOutOfRangeException( "decisionId", decisionId,  "The specified Decision is not in the collection." );
			}

			return returnValue;
		}

        /// <summary>
        /// Gets the next decision in the collection.
        /// </summary>
        /// <param name="currentDecisionId">The id of the current decison.</param>
        /// <param name="nextDecision">A reference to the returned decison.</param>
        /// <returns>True if the next decison was found, false otherwise.</returns>
		public bool TryGetNextDecision( int currentDecisionId, out Decision nextDecision )
		{
		    bool returnValue = false;
            nextDecision = null;

			// The same enumerator is advanced past the match, so the item after the match is the
			// next one in enumeration order.
			IEnumerator<Decision> decisionEnumerator = this.GetEnumerator();
            while ( decisionEnumerator.MoveNext() )
			{
				if ( decisionEnumerator.Current.Id == currentDecisionId )
				{
                    // When the match is the last item, there is no next decision and the method
                    // returns false with nextDecision left null.
                    if ( decisionEnumerator.MoveNext() )
                    {
					    nextDecision = decisionEnumerator.Current;
					    returnValue = true;
                    }

					// The loop stops at the first match, so with duplicate ids the item after the
					// first occurrence is returned.
					break;
				}
			}

		    // False covers two cases, an id that is not present and an id that is last. Callers
		    // cannot tell these apart from the result.
		    return returnValue;
		}

		#region Constructors (4) 

        /// <summary>
		/// Initializes a new instance of the generic <see cref="DecisionCollection">DecisionCollection</see> class
        /// that is empty.
        /// </summary>
        public DecisionCollection()
            : base()
        {
        }
		
		/// <summary>
		/// Initializes a new instance of the generic <see cref="DecisionCollection">DecisionCollection</see> class
		/// with all the elements copies of the IList.
		/// </summary>
		public DecisionCollection( IList l )
            : base( new BaseDecisionCollection( l ) )
		{
		}

		/// <summary>
		/// Initializes a new instance of the generic <see cref="DecisionCollection">DecisionCollection</see> class
		/// with all the elements copies of the IList w/ the max capacity specified.
		/// </summary>
		public DecisionCollection( IList l, int maxCapacity )
            : base( new BaseDecisionCollection( l, maxCapacity ) )
		{
		}

		/// <summary>
		/// Initializes a new instance of the generic <see cref="DecisionCollection">DecisionCollection</see> class
		/// with all the elements copies of the IList and making the collection aware of its parent object
		/// </summary>
		public DecisionCollection( IList l, object source, string targetFieldName )
            : base( new BaseDecisionCollection( l, source, targetFieldName ) )
		{
		}

		#endregion Constructors 
	}
}

#pragma warning restore 1591
