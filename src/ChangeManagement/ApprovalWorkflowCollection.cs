#pragma warning disable 1591

using System;
using System.Collections;
using System.Collections.Generic;
using BrariVan.Core.BOM.ChangeManagement;


namespace BrariVan.Core.BOM.ChangeManagement
{
	/// <summary>
	/// This is the public list of approval workflows, and the constructors that take a list wrap
	/// the internal base collection.
	/// </summary>
	[Serializable]
	public class ApprovalWorkflowCollection : BindingCollection<ApprovalWorkflow>
	{
		#region Constructors (4) 

        /// <summary>
		/// Initializes a new instance of the generic <see cref="ApprovalWorkflowCollection">ApprovalWorkflowCollection</see> class
        /// that is empty.
        /// </summary>
        public ApprovalWorkflowCollection()
            : base()
        {
        }
		
		/// <summary>
		/// Initializes a new instance of the generic <see cref="ApprovalWorkflowCollection">ApprovalWorkflowCollection</see> class
		/// with all the elements copies of the IList.
		/// </summary>
		public ApprovalWorkflowCollection( IList l )
            : base( new BaseApprovalWorkflowCollection( l ) )
		{
		}

		/// <summary>
		/// Initializes a new instance of the generic <see cref="ApprovalWorkflowCollection">ApprovalWorkflowCollection</see> class
		/// with all the elements copies of the IList w/ the max capacity specified.
		/// </summary>
		public ApprovalWorkflowCollection( IList l, int maxCapacity )
            : base( new BaseApprovalWorkflowCollection( l, maxCapacity ) )
		{
		}

		/// <summary>
		/// Initializes a new instance of the generic <see cref="ApprovalWorkflowCollection">ApprovalWorkflowCollection</see> class
		/// with all the elements copies of the IList and making the collection aware of its parent object
		/// </summary>
		public ApprovalWorkflowCollection( IList l, object source, string targetFieldName )
            : base( new BaseApprovalWorkflowCollection( l, source, targetFieldName ) )
		{
		}

		#endregion Constructors 
	}
}

#pragma warning restore 1591
