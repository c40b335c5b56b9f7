#pragma warning disable 1591

using System;
using System.Collections;
using System.Collections.Generic;


namespace BrariVan.Core.BOM.ChangeManagement
{
	/// <summary>
	/// This is the public list of workflow info objects, and the constructors that take a list wrap
	/// the internal base collection.
	/// </summary>
	[Serializable]
	public class ApprovalWorkflowInfoCollection : BindingCollection<ApprovalWorkflowInfo>
	{
		#region Constructors (4) 

        /// <summary>
		/// Initializes a new instance of the generic <see cref="ApprovalWorkflowInfoCollection">ApprovalWorkflowInfoCollection</see> class
        /// that is empty.
        /// </summary>
        public ApprovalWorkflowInfoCollection()
            : base()
        {
        }
		
		/// <summary>
		/// Initializes a new instance of the generic <see cref="ApprovalWorkflowInfoCollection">ApprovalWorkflowInfoCollection</see> class
		/// with all the elements copies of the IList.
		/// </summary>
		public ApprovalWorkflowInfoCollection( IList l )
            : base( new BaseApprovalWorkflowInfoCollection( l ) )
		{
		}

		/// <summary>
		/// Initializes a new instance of the generic <see cref="ApprovalWorkflowInfoCollection">ApprovalWorkflowInfoCollection</see> class
		/// with all the elements copies of the IList w/ the max capacity specified.
		/// </summary>
		public ApprovalWorkflowInfoCollection( IList l, int maxCapacity )
            : base( new BaseApprovalWorkflowInfoCollection( l, maxCapacity ) )
		{
		}

		/// <summary>
		/// Initializes a new instance of the generic <see cref="ApprovalWorkflowInfoCollection">ApprovalWorkflowInfoCollection</see> class
		/// with all the elements copies of the IList and making the collection aware of its parent object
		/// </summary>
		public ApprovalWorkflowInfoCollection( IList l, object source, string targetFieldName )
            : base( new BaseApprovalWorkflowInfoCollection( l, source, targetFieldName ) )
		{
		}

		#endregion Constructors 
	}
}

#pragma warning restore 1591
