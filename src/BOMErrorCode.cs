using System;
using BrariVan.Framework.ErrorHandling;

namespace BrariVan.Core.BOM
{
	/// <summary>
	/// Error Codes for Exceptions thrown by the BrariVan.Core.BOM Namespace.
	/// </summary>
	[Serializable()]
    public sealed class BOMErrorCode : ErrorCode
    {
        /// <summary>
        /// The constructor is private, so the public static fields are the only codes there are.
        /// Each code string must stay unique.
        /// </summary>
        private BOMErrorCode(string code) : base(code) { }

        /// <summary>
        /// An attempt to add to a constrained collection would exceed the maximum capacity of the collection.
        /// </summary>
        [DefaultErrorMessage("An attempt to add to a constrained collection would exceed the maximum capacity of the collection.")]
        public static readonly BOMErrorCode CollectionCapacityExceededError = new BOMErrorCode("Core.BOM.001");
        
        /// <summary>
        /// A system property expected to hold a value was null.
        /// </summary>
        [DefaultErrorMessage("A system property expected to hold a value was null.")]
        public static readonly BOMErrorCode NullSystemPropertyError = new BOMErrorCode("Core.BOM.002");

        /// <summary>
        /// A localized property value for an Enum was read without refreshing the BOM object.  After setting an Enum value, the BOM object must be refreshed before the Localized string value can be read. [{0}.{1}]
        /// </summary>
        [DefaultErrorMessage("A localized property value for an Enum was read without refreshing the BOM object.  After setting an Enum value, the BOM object must be refreshed before the Localized string value can be read. [{0}.{1}]")]
        public static readonly BOMErrorCode StaleEnumPropertyError = new BOMErrorCode("Core.BOM.003");
    }
}
