#pragma warning disable 1591

using System;
using System.Collections;
using System.Collections.Generic;


namespace BrariVan.Core.BOM.ChangeManagement
{
	/// <summary>
	/// This is the public list of decision status info objects, and the non-empty constructors wrap
	/// the internal base collection.
	/// </summary>
	[Serializable]
	public class DecisionStatusInfoCollection : BindingCollection<DecisionStatusInfo>
	{
		#region Constructors (4) 

        /// <summary>
		/// Initializes a new instance of the generic <see cref="DecisionStatusInfoCollection">DecisionStatusInfoCollection</see> class
        /// that is empty.
        /// </summary>
        public DecisionStatusInfoCollection()
            : base()
        {
        }
		
		/// <summary>
		/// Initializes a new instance of the generic <see cref="DecisionStatusInfoCollection">DecisionStatusInfoCollection</see> class
		/// with all the elements copies of the IList.
		/// </summary>
		public DecisionStatusInfoCollection( IList l )
            : base( new BaseDecisionStatusInfoCollection( l ) )
		{
		}

		/// <summary>
		/// Initializes a new instance of the generic <see cref="DecisionStatusInfoCollection">DecisionStatusInfoCollection</see> class
		/// with all the elements copies of the IList w/ the max capacity specified.
		/// </summary>
		public DecisionStatusInfoCollection( IList l, int maxCapacity )
            : base( new BaseDecisionStatusInfoCollection( l, maxCapacity ) )
		{
		}

		/// <summary>
		/// Initializes a new instance of the generic <see cref="DecisionStatusInfoCollection">DecisionStatusInfoCollection</see> class
		/// with all the elements copies of the IList and making the collection aware of its parent object
		/// </summary>
		public DecisionStatusInfoCollection( IList l, object source, string targetFieldName )
            : base( new BaseDecisionStatusInfoCollection( l, source, targetFieldName ) )
		{
		}

		#endregion Constructors 
	}
}

#pragma warning restore 1591
