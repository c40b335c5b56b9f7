/*
 * Defines change management error codes as static instances. Each has a string code and a default
 * message whose placeholders take the ids that the matching exceptions pass.
 */
using System;
using BrariVan.Framework.ErrorHandling;

namespace BrariVan.Core.BOM.ChangeManagement
{
    [Serializable]
    public sealed class ChangeManagementBOMErrorCode : ErrorCode
    {
        /// <summary>
        /// The constructor is private, so no codes can be created beyond the static fields below.
        /// </summary>
        private ChangeManagementBOMErrorCode(string code) : base(code) { }

        [DefaultErrorMessageAttribute("An operation on a Decision was performed by a reviewer not assigned to the Decision.  Decision ID: {0}, Reviewer ID: {1}")]
        public static readonly ChangeManagementBOMErrorCode ReviewerNotAssigned = new ChangeManagementBOMErrorCode("Core.BOM.ChangeManagement.001");
        [DefaultErrorMessageAttribute("An invalid state transition was attempted. RequestForChange ID: {0}")]
        public static readonly ChangeManagementBOMErrorCode InvalidWorkflowStateTransition = new ChangeManagementBOMErrorCode("Core.BOM.ChangeManagement.002");
    }
}
