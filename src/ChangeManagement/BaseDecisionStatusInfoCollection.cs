#pragma warning disable 1591

using System;
using System.Collections;
using System.Collections.Generic;


namespace BrariVan.Core.BOM.ChangeManagement
{
	/// <summary>
	/// This is the internal store behind DecisionStatusInfoCollection, and every constructor passes
	/// straight through to BOMCollection.
	/// </summary>
	[Serializable]
    internal class BaseDecisionStatusInfoCollection : BOMCollection<DecisionStatusInfo>
	{
		#region Constructors (4) 

        /// <summary>
		/// Initializes a new instance of the generic <see cref="BaseDecisionStatusInfoCollection">BaseDecisionStatusInfoCollection</see> class
        /// that is empty.
        /// </summary>
        internal BaseDecisionStatusInfoCollection() : base()
        {
        }
		
		/// <summary>
		/// Initializes a new instance of the generic <see cref="BaseDecisionStatusInfoCollection">BaseDecisionStatusInfoCollection</see> class
		/// with all the elements copies of the IList.
		/// </summary>
		internal BaseDecisionStatusInfoCollection( IList l ) : base( l )
		{
		}

		/// <summary>
		/// Initializes a new instance of the generic <see cref="BaseDecisionStatusInfoCollection">BaseDecisionStatusInfoCollection</see> class
		/// with all the elements copies of the IList w/ the max capacity specified.
		/// </summary>
		internal BaseDecisionStatusInfoCollection( IList l, int maxCapacity ) : base( l, maxCapacity )
		{
		}

		/// <summary>
		/// Initializes a new instance of the generic <see cref="BaseDecisionStatusInfoCollection">BaseDecisionStatusInfoCollection</see> class
		/// with all the elements copies of the IList and making the collection aware of its parent object
		/// </summary>
		internal BaseDecisionStatusInfoCollection( IList l, object source, string targetFieldName ) : base( l, source, targetFieldName )
		{
		}

		#endregion Constructors 
    }
}

#pragma warning restore 1591
