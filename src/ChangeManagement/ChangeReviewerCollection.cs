/*
 * Provides a bindable collection of ChangeReviewer objects; its IList constructors wrap the list
 * in BaseChangeReviewerCollection, and Sort is a shortcut for ordering.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Collections;

namespace BrariVan.Core.BOM.ChangeManagement
{
    [Serializable]
    public class ChangeReviewerCollection : BindingCollection<ChangeReviewer>
    {
        private readonly string SortPropertyName = "Order";

        public ChangeReviewerCollection()
            : base() { }

        public ChangeReviewerCollection(IList l)
            : base(new BaseChangeReviewerCollection(l)) { }

        public ChangeReviewerCollection(IList l, int maxCapacity)
            : base(new BaseChangeReviewerCollection(l, maxCapacity)) { }

        public ChangeReviewerCollection(IList l, object source, string targetFieldName)
            : base(new BaseChangeReviewerCollection(l, source, targetFieldName)) { }

        public void Sort()
        {
            // Orders the reviewers ascending by the property named in SortPropertyName, "Order",
            // through the base class's ApplySort.
            ApplySort(SortPropertyName, ListSortDirection.Ascending);
        }
    }
}
