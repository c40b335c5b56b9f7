/*
 * Holds ServiceLevelAgreement objects for data binding. The data sits in an internal
 * BaseServiceLevelAgreementCollection that is passed to BindingCollection. It also supplies a
 * placeholder item built from a key string when a null representation is requested.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace BrariVan.Core.BOM.HelpDesk
{
    [Serializable]
    public class ServiceLevelAgreementCollection : BindingCollection<ServiceLevelAgreement>
    {
        public ServiceLevelAgreementCollection() { }

        public ServiceLevelAgreementCollection(IList l) : base(new BaseServiceLevelAgreementCollection(l)) { }

        public ServiceLevelAgreementCollection(IList l, int maxCapacity) : base(new BaseServiceLevelAgreementCollection(l, maxCapacity)) { }

        public ServiceLevelAgreementCollection(IList l, object source, string targetFieldName) :
            base(new BaseServiceLevelAgreementCollection(l, source, targetFieldName)) { }

        /// <summary>
        /// Builds a new ServiceLevelAgreement with only IdentifierName set. For example, key "Gold"
        /// yields an otherwise empty item whose IdentifierName is "Gold".
        /// </summary>
        public override object GetNullRepresentation(string keyString)
        {
            ServiceLevelAgreement item = new ServiceLevelAgreement();
            item.IdentifierName = keyString;
            return item;
        }
    }

    [Serializable]
    internal class BaseServiceLevelAgreementCollection : BOMCollection<ServiceLevelAgreement>
    {
        /// <summary>
        /// Typed BOMCollection subclass; each constructor only forwards its arguments to the base.
        /// </summary>
        internal BaseServiceLevelAgreementCollection(){}

        internal BaseServiceLevelAgreementCollection(IList l) : base(l){}

        internal BaseServiceLevelAgreementCollection(IList l, int maxCapacity) : base(l, maxCapacity){}

        internal BaseServiceLevelAgreementCollection(IList l, object source, string targetFieldName) :
            base(l, source, targetFieldName){}
    }
}
