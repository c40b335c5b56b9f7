/*
 * A typed BOMCollection for announcements that adds no behaviour of its own: each constructor
 * forwards its list, capacity, or source and field name unchanged to BOMCollection.
 */
namespace BrariVan.Core.BOM.Administration
{
    using System;
    using System.Collections;
    [Serializable]
    internal class BaseAnnouncementCollection : BOMCollection<Announcement>
    {
        internal BaseAnnouncementCollection() :
            base()
        { }

        internal BaseAnnouncementCollection(IList l) :
            base(l)
        { }

        internal BaseAnnouncementCollection(IList l, int maxCapacity) :
            base(l, maxCapacity)
        { }

        /// <summary>
        /// The source object and targetFieldName are handed straight to BOMCollection.
        /// </summary>
        internal BaseAnnouncementCollection(IList l, object source, string targetFieldName) :
            base(l, source, targetFieldName)
        { }
    }
}
