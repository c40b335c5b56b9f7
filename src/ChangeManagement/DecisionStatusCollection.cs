#pragma warning disable 1591

using System;
using System.Collections;
using System.Collections.Generic;
using BrariVan.Core.BOM.ChangeManagement;


namespace BrariVan.Core.BOM.ChangeManagement
{
	/// <summary>
	/// This is the public list of decision statuses, and the constructors that take a list wrap the
	/// internal base collection.
	/// </summary>
	[Serializable]
    public class DecisionStatusCollection : BindingCollection<DecisionStatus>
	{
		#region Constructors (4) 

        /// <summary>
		/// Initializes a new instance of the generic <see cref="DecisionStatusCollection">DecisionStatusCollection</see> class
        /// that is empty.
        /// </summary>
        public DecisionStatusCollection()
            : base()
        {
        }
		
		/// <summary>
		/// Initializes a new instance of the generic <see cref="DecisionStatusCollection">DecisionStatusCollection</see> class
		/// with all the elements copies of the IList.
		/// </summary>
		public DecisionStatusCollection( IList l )
            : base( new BaseDecisionStatusCollection( l ) )
		{
		}

		/// <summary>
		/// Initializes a new instance of the generic <see cref="DecisionStatusCollection">DecisionStatusCollection</see> class
		/// with all the elements copies of the IList w/ the max capacity specified.
		/// </summary>
		public DecisionStatusCollection( IList l, int maxCapacity )
            : base( new BaseDecisionStatusCollection( l, maxCapacity ) )
		{
		}

		/// <summary>
		/// Initializes a new instance of the generic <see cref="DecisionStatusCollection">DecisionStatusCollection</see> class
		/// with all the elements copies of the IList and making the collection aware of its parent object
		/// </summary>
		public DecisionStatusCollection( IList l, object source, string targetFieldName )
            : base( new BaseDecisionStatusCollection( l, source, targetFieldName ) )
		{
		}

		#endregion Constructors 
	}
}

#pragma warning restore 1591
