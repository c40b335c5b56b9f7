/*
 * Holds a list of integer ids, with helpers that remove one list's ids from another and drop
 * repeated values.
 */
using System;
using System.Collections.Generic;
using System.Collections;

namespace BrariVan.Core.BOM
{
    public class IdCollection : List<int>
    {
        public IdCollection()
            :base( )
        { }

        public IdCollection(IEnumerable<int> source) : base(source)
        {}

        public void Subtract(IdCollection coll)
        {
            if (coll == null || coll.Count == 0)
                return;

            // Each value removes only one occurrence, so [1, 1, 2] minus [1] leaves [1, 2].
            // Passing this same list throws, because removing during the foreach breaks the
            // enumerator.
            foreach (int value in coll)
            {
                Remove(value);
            }
        }

        public IdCollection GetUniqueValues()
        {
            IdCollection list = new IdCollection();
            // Keeps the first of each value in order: [3, 1, 3, 2] gives [3, 1, 2].
            foreach (int value in this)
            {
                if( ! list.Contains(value) )
                    list.Add(value);
            }

            return list;
        }

        public override string ToString()
        {
            return BrariVan.Utility.Common.StringUtility.StringFromCollection<int>(this);
        }
    }
}
