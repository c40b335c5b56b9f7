/*
 * Provides a bindable collection of EmailRequestPolicy items in two layers: the public
 * BindingCollection subclass wraps an internal BOMCollection subclass created from the same
 * constructor arguments.
 */
namespace BrariVan.Core.BOM.HelpDesk
{
    using System;
    using System.Collections;

    [Serializable]
    public class EmailRequestPolicyCollection : BindingCollection<EmailRequestPolicy>
    {
        public EmailRequestPolicyCollection() {}

        public EmailRequestPolicyCollection(IList l)
            : base(new BaseEmailRequestPolicyCollection(l)) {}

        public EmailRequestPolicyCollection(IList l, int maxCapacity)
            : base(new BaseEmailRequestPolicyCollection(l, maxCapacity)) {}

        /// <summary>
        /// The source object and target field name reach BOMCollection unchanged through the inner
        /// constructor.
        /// </summary>
        public EmailRequestPolicyCollection(IList l, object source, string targetFieldName)
            : base(new BaseEmailRequestPolicyCollection(l, source, targetFieldName)) {}
    }

    /// <summary>
    /// Declared without an access modifier, so the type is internal to its assembly.
    /// </summary>
    [Serializable]
    class BaseEmailRequestPolicyCollection : BOMCollection<EmailRequestPolicy>
    {
        internal BaseEmailRequestPolicyCollection() {}

        internal BaseEmailRequestPolicyCollection(IList l)
            : base(l) {}

        internal BaseEmailRequestPolicyCollection(IList l, int maxCapacity)
            : base(l, maxCapacity) {}

        internal BaseEmailRequestPolicyCollection(IList l, object source, string targetFieldName)
            : base(l, source, targetFieldName) {}
    }
}
