#pragma warning disable 1591

using System;
using System.Collections;
using System.Collections.Generic;


namespace BrariVan.Core.BOM.ChangeManagement
{
	/// <summary>
	/// This is the public list of decision note categories, and the constructors that take a list
	/// wrap the internal base collection.
	/// </summary>
	[Serializable]
	public class DecisionNoteCategoryInfoCollection : BindingCollection<DecisionNoteCategoryInfo>
	{
		#region Constructors (4) 

        /// <summary>
		/// Initializes a new instance of the generic <see cref="DecisionNoteCategoryInfoCollection">DecisionNoteCategoryInfoCollection</see> class
        /// that is empty.
        /// </summary>
        public DecisionNoteCategoryInfoCollection()
            : base()
        {
        }
		
		/// <summary>
		/// Initializes a new instance of the generic <see cref="DecisionNoteCategoryInfoCollection">DecisionNoteCategoryInfoCollection</see> class
		/// with all the elements copies of the IList.
		/// </summary>
		public DecisionNoteCategoryInfoCollection( IList l )
            : base( new BaseDecisionNoteCategoryInfoCollection( l ) )
		{
		}

		/// <summary>
		/// Initializes a new instance of the generic <see cref="DecisionNoteCategoryInfoCollection">DecisionNoteCategoryInfoCollection</see> class
		/// with all the elements copies of the IList w/ the max capacity specified.
		/// </summary>
		public DecisionNoteCategoryInfoCollection( IList l, int maxCapacity )
            : base( new BaseDecisionNoteCategoryInfoCollection( l, maxCapacity ) )
		{
		}

		/// <summary>
		/// Initializes a new instance of the generic <see cref="DecisionNoteCategoryInfoCollection">DecisionNoteCategoryInfoCollection</see> class
		/// with all the elements copies of the IList and making the collection aware of its parent object
		/// </summary>
		public DecisionNoteCategoryInfoCollection( IList l, object source, string targetFieldName )
            : base( new BaseDecisionNoteCategoryInfoCollection( l, source, targetFieldName ) )
		{
		}

		#endregion Constructors 
	}
}

#pragma warning restore 1591
