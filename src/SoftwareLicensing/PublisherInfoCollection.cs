/*
 * Provides a bindable typed collection of PublisherInfo items as a public BindingCollection
 * wrapper over an internal BOMCollection subclass built from the wrapper constructors' arguments.
 * It also supplies a placeholder item for a given key string and implements IClonableCollection by
 * cloning each item into a new collection.
 */
#region Using Directives

using System;
using System.Collections;
using System.Collections.Generic;

#endregion Using Directives

namespace BrariVan.Core.BOM.SoftwareLicensing
{
    /// <summary>
    /// Specialized collection class to hold a collection of PublisherInfo objects.  Implements the
    /// BindingCollection class.
    /// </summary>
    [Serializable]
    public class PublisherInfoCollection : BindingCollection<PublisherInfo>, IClonableCollection
    {
        public PublisherInfoCollection()
        {
        }

        public PublisherInfoCollection(IList l)
            : base(new BasePublisherInfoCollection(l))
        {
        }

        public PublisherInfoCollection(IList l, int maxCapacity)
            : base(new BasePublisherInfoCollection(l, maxCapacity))
        {
        }

        public PublisherInfoCollection(IList l, object source, string targetFieldName)
            : base(new BasePublisherInfoCollection(l, source, targetFieldName))
        {
        }

        /// <summary>
        /// Returns a new PublisherInfo built from the key string, so each call gives a fresh
        /// instance.
        /// </summary>
        public override object GetNullRepresentation(string keyString)
        {
            PublisherInfo pi = new PublisherInfo(keyString);
            return pi;
        }


        #region IClonableCollection

        /// <summary>
        /// The parameterless overload makes a deep copy by passing true.
        /// </summary>
        public object Clone()
        {
            return Clone(true);
        }

        /// <summary>
        /// Creates an empty collection through the parameterless constructor and adds each item's
        /// own Clone(deepClone) result in enumeration order. The new collection receives none of
        /// the list, capacity or source arguments. A Clone result that is not a PublisherInfo makes
        /// the cast throw InvalidCastException.
        /// </summary>
        public object Clone(bool deepClone)
        {
            PublisherInfoCollection clone = new PublisherInfoCollection();

            foreach (PublisherInfo pi in this)
            {
                clone.Add((PublisherInfo)pi.Clone(deepClone));
            }

            return clone;
        }

        #endregion IClonableCollection
    }

    /// <summary>
    /// Its constructors only forward their arguments to the matching BOMCollection constructors.
    /// </summary>
    [Serializable]
    internal class BasePublisherInfoCollection : BOMCollection<PublisherInfo>
    {
        internal BasePublisherInfoCollection()
        {
        }
        internal BasePublisherInfoCollection(IList l)
            : base(l)
        {
        }
        internal BasePublisherInfoCollection(IList l, int maxCapacity)
            : base(l, maxCapacity)
        {
        }
        internal BasePublisherInfoCollection(IList l, object source, string targetFieldName)
            : base(l, source, targetFieldName)
        {
        }
    }
}
