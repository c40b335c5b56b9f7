/*
 * A bindable collection of Validation items that can be cloned for a new Metadata owner. Each
 * constructor with arguments wraps a BaseValidationCollection built from them.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using BrariVan.Core.BOM.Metadata;

namespace BrariVan.Core.BOM.Metadata
{
    [Serializable]
    public class ValidationCollection : BindingCollection<Validation>
    {
        /// <summary>
        /// Creates an empty collection and copies over this one's capacity limit and target field
        /// name. It points the source at the metadata passed in, then adds each validation cloned
        /// with that metadata. A null metadata is passed as is to both the source field and every
        /// Validation.Clone call.
        /// </summary>
        public ValidationCollection Clone(Metadata metadata)
        {
            ValidationCollection clonedCollection = new ValidationCollection();
            clonedCollection._bomCollection._maxCapacity = this._bomCollection._maxCapacity;
            clonedCollection._bomCollection._source = metadata;
            clonedCollection._bomCollection._targetFieldName = this._bomCollection._targetFieldName;

            foreach (Validation validation in this)
            {
                Validation clonedValidation = validation.Clone(metadata);
                clonedCollection.Add(clonedValidation);
            }
            return clonedCollection;
        }

        public ValidationCollection() { }
        public ValidationCollection(System.Collections.IList l) : base(new BaseValidationCollection(l)) { }
        public ValidationCollection(System.Collections.IList l, int maxCapacity) : base(new BaseValidationCollection(l, maxCapacity)) { }
        public ValidationCollection(System.Collections.IList l, object source, string targetFieldName) : base(new BaseValidationCollection(l, source, targetFieldName)) { }
    }
}
