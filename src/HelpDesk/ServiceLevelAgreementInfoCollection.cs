/*
 * Holds ServiceLevelAgreementInfo records for data binding through an internal
 * BaseServiceLevelAgreementInfoCollection. It also produces a placeholder record from a key string
 * when a null representation is asked for.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace BrariVan.Core.BOM.HelpDesk
{
    [Serializable]
    public class ServiceLevelAgreementInfoCollection : BindingCollection<ServiceLevelAgreementInfo>
    {
        /// <summary>
        /// Puts the key in both Identifier and IdentifierName and leaves Summary null. Because the
        /// placeholder's Id is 0, Equals compares it by IdentifierName. A placeholder made from
        /// "Gold" therefore equals any record whose IdentifierName is "Gold".
        /// </summary>
        public override object GetNullRepresentation(string keyString)
        {
            ServiceLevelAgreementInfo obj = new ServiceLevelAgreementInfo(keyString,keyString,null);
            return obj;
        }

        #region Constructors

        /// <summary>
        /// Passes no inner collection, so the initial state comes from BindingCollection's
        /// parameterless constructor.
        /// </summary>
        public ServiceLevelAgreementInfoCollection() { }

        public ServiceLevelAgreementInfoCollection(IList l) : base(new BaseServiceLevelAgreementInfoCollection(l)) { }

        public ServiceLevelAgreementInfoCollection(IList l, int maxCapacity) : base(new BaseServiceLevelAgreementInfoCollection(l, maxCapacity)) { }

        public ServiceLevelAgreementInfoCollection(IList l, object source, string targetFieldName) :
            base(new BaseServiceLevelAgreementInfoCollection(l, source, targetFieldName)) { }

        #endregion
    }

    [Serializable]
    internal class BaseServiceLevelAgreementInfoCollection : BOMCollection<ServiceLevelAgreementInfo>
    {
        /// <summary>
        /// Typed BOMCollection subclass; each constructor only forwards its arguments.
        /// </summary>
        internal BaseServiceLevelAgreementInfoCollection(){}

        internal BaseServiceLevelAgreementInfoCollection(IList l) : base(l){}

        internal BaseServiceLevelAgreementInfoCollection(IList l, int maxCapacity) : base(l, maxCapacity){}

        internal BaseServiceLevelAgreementInfoCollection(IList l, object source, string targetFieldName) :
            base(l, source, targetFieldName){}
    }
}
