/*
 * Provides a bindable collection of EmailMessageWorkOrderNote items backed by
 * BaseEmailMessageWorkOrderNoteCollection. Each public constructor except the parameterless one
 * builds that inner collection from its arguments and passes it to the BindingCollection base.
 */
namespace BrariVan.Core.BOM.HelpDesk
{
    using System;
    using System.Collections;

    [Serializable]
    public class EmailMessageWorkOrderNoteCollection : BindingCollection<EmailMessageWorkOrderNote>
    {
        public EmailMessageWorkOrderNoteCollection() {}

        public EmailMessageWorkOrderNoteCollection(IList l)
            : base(new BaseEmailMessageWorkOrderNoteCollection(l)) {}

        public EmailMessageWorkOrderNoteCollection(IList l, int maxCapacity)
            : base(new BaseEmailMessageWorkOrderNoteCollection(l, maxCapacity)) {}

        public EmailMessageWorkOrderNoteCollection(IList l, object source, string targetFieldName)
            : base(new BaseEmailMessageWorkOrderNoteCollection(l, source, targetFieldName)) {}
    }

    /// <summary>
    /// Internal BOMCollection subtype whose constructors forward the list, capacity, source and
    /// target field name unchanged to BOMCollection; the public collection above wraps it.
    /// </summary>
    [Serializable]
    class BaseEmailMessageWorkOrderNoteCollection : BOMCollection<EmailMessageWorkOrderNote>
    {
        internal BaseEmailMessageWorkOrderNoteCollection() {}

        internal BaseEmailMessageWorkOrderNoteCollection(IList l)
            : base(l) {}

        internal BaseEmailMessageWorkOrderNoteCollection(IList l, int maxCapacity)
            : base(l, maxCapacity) {}

        internal BaseEmailMessageWorkOrderNoteCollection(IList l, object source, string targetFieldName)
            : base(l, source, targetFieldName) {}
    }
}
