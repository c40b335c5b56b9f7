/*
 * Exception for an operation on a decision by a reviewer who is not assigned to it, tied to
 * ChangeManagementBOMErrorCode.ReviewerNotAssigned.
 */
using System;
using BrariVan.Framework.ErrorHandling;

namespace BrariVan.Core.BOM.ChangeManagement
{
    [Serializable]
    public class ReviewerNotAssignedException : BaseException
    {
        public ReviewerNotAssignedException()
            : base() { }

        /// <summary>
        /// decisionId and reviewerId are passed in the order of the {0} and {1} placeholders in
        /// that code's message.
        /// </summary>
        public ReviewerNotAssignedException(int decisionId, int reviewerId)
            : base(ChangeManagementBOMErrorCode.ReviewerNotAssigned, decisionId, reviewerId) { }

        public ReviewerNotAssignedException(Exception wrappedException, int decisionId, int reviewerId)
            : base(wrappedException, ChangeManagementBOMErrorCode.ReviewerNotAssigned, decisionId, reviewerId)
        { }

        public ReviewerNotAssignedException(Exception wrappedException)
            : base(wrappedException)
        { }

        /// <summary>
        /// Standard deserialization constructor for this Serializable exception.
        /// </summary>
        protected ReviewerNotAssignedException(
          System.Runtime.Serialization.SerializationInfo info,
          System.Runtime.Serialization.StreamingContext context)
            : base(info, context) { }
    }
}
