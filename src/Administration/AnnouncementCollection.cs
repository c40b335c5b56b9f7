/*
 * Exposes announcements as a bindable list. Each constructor that takes an IList wraps it in an
 * internal BaseAnnouncementCollection and passes that wrapper to BindingCollection.
 */
namespace BrariVan.Core.BOM.Administration
{
    using System;
    using System.Collections;
    [Serializable]
    public class AnnouncementCollection : BindingCollection<Announcement>
    {
        /// <summary>
        /// Passes nothing to the base constructor, so no BaseAnnouncementCollection is created
        /// here.
        /// </summary>
        public AnnouncementCollection()
        {
        }

        public AnnouncementCollection(IList l)
            : base(new BaseAnnouncementCollection(l))
        {}

        public AnnouncementCollection(IList l, int maxCapacity)
            : base(new BaseAnnouncementCollection(l, maxCapacity))
        { }

        public AnnouncementCollection(IList l, object source, string targetFieldName)
            : base(new BaseAnnouncementCollection(l, source, targetFieldName))
        { }
    }
}
