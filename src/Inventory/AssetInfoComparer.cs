/*
 * Orders AssetInfo items by name or by id for the collection's sort. One shared helper holds the
 * rule, and two thin wrappers use it: a generic comparer for List<AssetInfo> and a non-generic one
 * for ArrayList. Both pass the same property and direction to their base class and to the helper.
 */
using System;
using System.ComponentModel;

namespace BrariVan.Core.BOM.Inventory
{
    /// <summary>
    /// Compares asset infos to sort correctly.
    /// </summary>
    internal class AssetInfoComparerHelper
    {
        private bool _isName;
        private ListSortDirection _direction;

        /// <summary>
        /// Comparer for AssetInfos.
        /// </summary>		
        public AssetInfoComparerHelper(PropertyDescriptor property, ListSortDirection direction)
        {
            // A null property or a string-typed property sorts by Name; a property of any other
            // type sorts by Id.
            _isName = (property == null || property.PropertyType == typeof(string));
            _direction = direction;
        }

        public int Compare(AssetInfo xInfo, AssetInfo yInfo)
        {
            if (xInfo == null && yInfo == null)
            {
                return 0;
            }

            // Nulls are handled before the direction is applied, so null items come first in both
            // ascending and descending order.
            if (xInfo == null)
            {
                return -1;
            }

            if (yInfo == null)
            {
                return 1;
            }

            int mult;
            if (_isName)
            {
                mult = String.Compare(xInfo.Name, yInfo.Name);
            }
            else
            {
                int xId = xInfo.Id;
                int yId = yInfo.Id;
                // Example, descending with x.Id 3 and y.Id 5: mult is -1 and the method returns 1,
                // so 5 sorts before 3.
                mult = (xId == yId) ? 0 : (xId > yId) ? 1 : -1;
            }

            return _direction == ListSortDirection.Ascending ? mult : -mult;
        }
    }

    /// <summary>
    /// Compares asset infos to sort correctly.
    /// </summary>
    internal class AssetInfoGenericComparer : GenericPropertyComparer<AssetInfo>
    {
        private AssetInfoComparerHelper _helper;

        /// <summary>
        /// Comparer for AssetInfos.
        /// </summary>		
        public AssetInfoGenericComparer(PropertyDescriptor property, ListSortDirection direction)
            : base(property, direction)
        {
            _helper = new AssetInfoComparerHelper(property, direction);
        }

        #region IComparer<AssetInfo> Members

        public override int Compare(AssetInfo xObject, AssetInfo yObject)
        {
            return _helper.Compare(xObject, yObject);
        }

        #endregion
    }

    /// <summary>
    /// Compares asset infos to sort correctly.
    /// </summary>
    internal class AssetInfoComparer : PropertyComparer
    {
        private AssetInfoComparerHelper _helper;

        /// <summary>
        /// Comparer for AssetInfos.
        /// </summary>		
        public AssetInfoComparer(PropertyDescriptor property, ListSortDirection direction)
            : base(property, direction)
        {
            _helper = new AssetInfoComparerHelper(property, direction);
        }

        public override int Compare(object xObject, object yObject)
        {
            // The "as" casts turn any object that is not an AssetInfo into null, so such objects
            // sort like null items.
            return _helper.Compare(xObject as AssetInfo, yObject as AssetInfo);
        }
    }
}
