#pragma warning disable 1591

using System;
using System.Collections;
using System.Collections.Generic;
using BrariVan.Core.BOM.ChangeManagement;


namespace BrariVan.Core.BOM.ChangeManagement
{
	/// <summary>
	/// This is the public list of decision note categories, and the non-empty constructors wrap the
	/// internal base collection.
	/// </summary>
	[Serializable]
    public class DecisionNoteCategoryCollection : BindingCollection<DecisionNoteCategory>
	{
		#region Constructors (4) 

        /// <summary>
		/// Initializes a new instance of the generic <see cref="DecisionNoteCategoryCollection">DecisionNoteCategoryCollection</see> class
        /// that is empty.
        /// </summary>
        public DecisionNoteCategoryCollection()
            : base()
        {
        }
		
		/// <summary>
		/// Initializes a new instance of the generic <see cref="DecisionNoteCategoryCollection">DecisionNoteCategoryCollection</see> class
		/// with all the elements copies of the IList.
		/// </summary>
		public DecisionNoteCategoryCollection( IList l )
            : base( new BaseDecisionNoteCategoryCollection( l ) )
		{
		}

		/// <summary>
		/// Initializes a new instance of the generic <see cref="DecisionNoteCategoryCollection">DecisionNoteCategoryCollection</see> class
		/// with all the elements copies of the IList w/ the max capacity specified.
		/// </summary>
		public DecisionNoteCategoryCollection( IList l, int maxCapacity )
            : base( new BaseDecisionNoteCategoryCollection( l, maxCapacity ) )
		{
		}

		/// <summary>
		/// Initializes a new instance of the generic <see cref="DecisionNoteCategoryCollection">DecisionNoteCategoryCollection</see> class
		/// with all the elements copies of the IList and making the collection aware of its parent object
		/// </summary>
		public DecisionNoteCategoryCollection( IList l, object source, string targetFieldName )
            : base( new BaseDecisionNoteCategoryCollection( l, source, targetFieldName ) )
		{
		}

		#endregion Constructors 
	}
}

#pragma warning restore 1591
