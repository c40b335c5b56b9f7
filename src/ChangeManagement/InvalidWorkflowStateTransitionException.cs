/*
 * Exception for a rejected workflow state change, tied to
 * ChangeManagementBOMErrorCode.InvalidWorkflowStateTransition. The request-for-change id fills the
 * {0} in that code's default message.
 */
using System;
using BrariVan.Framework.ErrorHandling;

namespace BrariVan.Core.BOM.ChangeManagement
{
    [Serializable]
    public class InvalidWorkflowStateTransitionException : BaseException
    {
        public InvalidWorkflowStateTransitionException()
            : base() { }

        public InvalidWorkflowStateTransitionException(int requestForChangeId)
            : base(ChangeManagementBOMErrorCode.InvalidWorkflowStateTransition, requestForChangeId) { }

        public InvalidWorkflowStateTransitionException(Exception wrappedException, int requestForChangeId)
            : base(wrappedException, ChangeManagementBOMErrorCode.InvalidWorkflowStateTransition, requestForChangeId)
        { }

        /// <summary>
        /// Carries only the wrapped exception, with no error code or id.
        /// </summary>
        public InvalidWorkflowStateTransitionException(Exception wrappedException)
            : base(wrappedException)
        { }

        /// <summary>
        /// Follows the standard pattern so that this Serializable exception can be deserialized.
        /// </summary>
        protected InvalidWorkflowStateTransitionException(
          System.Runtime.Serialization.SerializationInfo info,
          System.Runtime.Serialization.StreamingContext context)
            : base(info, context) { }
    }
}
