#pragma warning disable 1591

using System;
using System.Collections;
using System.Collections.Generic;


namespace BrariVan.Core.BOM.ChangeManagement
{
	/// <summary>
	/// This is the internal store behind ApprovalWorkflowCollection, and every constructor passes
	/// straight through to BOMCollection.
	/// </summary>
	[Serializable]
    internal class BaseApprovalWorkflowCollection : BOMCollection<ApprovalWorkflow>
	{
		#region Constructors (4) 

        /// <summary>
		/// Initializes a new instance of the generic <see cref="BaseApprovalWorkflowCollection">BaseApprovalWorkflowCollection</see> class
        /// that is empty.
        /// </summary>
        internal BaseApprovalWorkflowCollection() : base()
        {
        }
		
		/// <summary>
		/// Initializes a new instance of the generic <see cref="BaseApprovalWorkflowCollection">BaseApprovalWorkflowCollection</see> class
		/// with all the elements copies of the IList.
		/// </summary>
		internal BaseApprovalWorkflowCollection( IList l ) : base( l )
		{
		}

		/// <summary>
		/// Initializes a new instance of the generic <see cref="BaseApprovalWorkflowCollection">BaseApprovalWorkflowCollection</see> class
		/// with all the elements copies of the IList w/ the max capacity specified.
		/// </summary>
		internal BaseApprovalWorkflowCollection( IList l, int maxCapacity ) : base( l, maxCapacity )
		{
		}

		/// <summary>
		/// Initializes a new instance of the generic <see cref="BaseApprovalWorkflowCollection">BaseApprovalWorkflowCollection</see> class
		/// with all the elements copies of the IList and making the collection aware of its parent object
		/// </summary>
		internal BaseApprovalWorkflowCollection( IList l, object source, string targetFieldName ) : base( l, source, targetFieldName )
		{
		}

		#endregion Constructors 
    }
}

#pragma warning restore 1591
