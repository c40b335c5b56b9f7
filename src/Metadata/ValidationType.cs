using System;

namespace BrariVan.Core.BOM.Metadata
{
    /// <summary>
    /// Enum identifying what type of ValidationInfo object we're dealing with
    /// </summary>
    public enum ValidationType
    {
        /// <summary>
        /// Default is zero and comes first; the rest follow in order.
        /// </summary>
        Default,
        Range,
        RegExp,
        Required,
        RequiredWhenListNotEmpty
    }
}
