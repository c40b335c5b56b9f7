#pragma warning disable 1591

using System;
using System.Collections;
using System.Collections.Generic;
using BrariVan.Core.BOM.ChangeManagement;


namespace BrariVan.Core.BOM.ChangeManagement
{
	/// <summary>
	/// This is the public list of decision notes, and the constructors that take a list wrap the
	/// internal base collection.
	/// </summary>
	[Serializable]
	public class DecisionNoteCollection : BindingCollection<DecisionNote>
	{
		#region Constructors (4) 

        /// <summary>
		/// Initializes a new instance of the generic <see cref="DecisionNoteCollection">DecisionNoteCollection</see> class
        /// that is empty.
        /// </summary>
        public DecisionNoteCollection()
            : base()
        {
        }
		
		/// <summary>
		/// Initializes a new instance of the generic <see cref="DecisionNoteCollection">DecisionNoteCollection</see> class
		/// with all the elements copies of the IList.
		/// </summary>
		public DecisionNoteCollection( IList l )
            : base( new BaseDecisionNoteCollection( l ) )
		{
		}

		/// <summary>
		/// Initializes a new instance of the generic <see cref="DecisionNoteCollection">DecisionNoteCollection</see> class
		/// with all the elements copies of the IList w/ the max capacity specified.
		/// </summary>
		public DecisionNoteCollection( IList l, int maxCapacity )
            : base( new BaseDecisionNoteCollection( l, maxCapacity ) )
		{
		}

		/// <summary>
		/// Initializes a new instance of the generic <see cref="DecisionNoteCollection">DecisionNoteCollection</see> class
		/// with all the elements copies of the IList and making the collection aware of its parent object
		/// </summary>
		public DecisionNoteCollection( IList l, object source, string targetFieldName )
            : base( new BaseDecisionNoteCollection( l, source, targetFieldName ) )
		{
		}

		#endregion Constructors 
	}
}

#pragma warning restore 1591
