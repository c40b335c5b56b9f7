/*
 * Binds a list of AssetInfo items and adds lookup by id, sorting and cloning. ApplySortCore
 * chooses how to sort from the storage behind Items: a generic List, an ArrayList inside the
 * BOMCollection, or an NHibernate persistent collection. It then resets bound views. Clone copies
 * the inner collection's capacity, source and target field settings before adding clones of the
 * items.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using NHibernate.Collection;

namespace BrariVan.Core.BOM.Inventory
{
	/// <summary>
    /// BindingCollection for the BaseAssetInfoCollection class.
	/// </summary>
	[Serializable]
    public class AssetInfoCollection : BindingCollection<AssetInfo>, IClonableCollection
	{
        public AssetInfo this[IdQueryValue idQueryValue]
        {
            get
            {
                // Linear scan in list order. The first item whose Id equals the query value wins,
                // and an empty list or no match returns null.
                foreach (AssetInfo item in this)
                {
                    if (idQueryValue.Value.Equals(item.Id))
                    {
                        return item;
                    }
                }
                return null;
            }
        }

        protected override void ApplySortCore(PropertyDescriptor property, ListSortDirection direction)
        {
            // Property and direction are recorded even when no storage form below can be sorted.
            _lastSortProperty = property;
            _lastSortDirection = direction;

            List<AssetInfo> genericList = this.Items as List<AssetInfo>;
            if (genericList != null)
            {
                AssetInfoGenericComparer comp = new AssetInfoGenericComparer(property, direction);
                genericList.Sort(comp);

                _isSorted = true;
            }
            else
            {
                // This cast throws InvalidCastException if Items is neither a List<AssetInfo> nor
                // a BOMCollection<AssetInfo>.
                ArrayList arrayList = ((BOMCollection<AssetInfo>)this.Items)._list as ArrayList;

                if (arrayList != null)
                {
                    AssetInfoComparer comp = new AssetInfoComparer(property, direction);
                    arrayList.Sort(comp);

                    _isSorted = true;
                }
                else
                {
                    IPersistentCollection persistentCollection = ((BOMCollection<AssetInfo>)this.Items)._list as IPersistentCollection;

                    if (persistentCollection != null)
                    {
                        ICollection c = ( ICollection )persistentCollection.GetValue();

                        AssetInfoComparer comp = new AssetInfoComparer(property, direction);

                        // The persistent collection's contents are sorted in a separate ArrayList.
                        // The collection is then cleared and refilled through IList so that it
                        // holds the new order.
                        ArrayList sortList = new ArrayList( c );
                        sortList.Sort(comp);

                        (( IList )persistentCollection).Clear();

                        foreach (object itemObject in sortList)
                        {
                            ( ( IList )persistentCollection).Add(itemObject);
                        }

                        _isSorted = true;
                    }
                    else
                    {
                        // Storage matched none of the forms above, so the items keep their order
                        // and the collection reports itself as unsorted.
                        _isSorted = false;
                    }
                }
            }

            // Reset is raised in every branch, including the unsorted one, so bound controls
            // reload the whole list.
            this.OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1));
        }

		public AssetInfoCollection()
		{}

		/// <summary>
        /// Constructs a AssetInfoCollection collection.
		/// </summary>
        public AssetInfoCollection(IList l)
			: base( new BaseAssetInfoCollection( l ) )
		{}

		/// <summary>
		/// Constructs a AssetInfoCollection collection with a maximum capacity.
		/// </summary>
		/// <param name="maxCapacity">The capacity limit.</param>
        public AssetInfoCollection(IList l, int maxCapacity)
            : base(new BaseAssetInfoCollection(l, maxCapacity))
		{ }

        public AssetInfoCollection(IList l, object source, string targetFieldName)
            : base(new BaseAssetInfoCollection(l, source, targetFieldName))
        { }

        #region IClonableCollection Members

        public object Clone()
        {
            return Clone(true);
        }

        public object Clone(bool deepClone)
        {
            AssetInfoCollection clone = new AssetInfoCollection();
            clone._bomCollection._maxCapacity = this._bomCollection._maxCapacity;
            clone._bomCollection._source = this._bomCollection._source;
            clone._bomCollection._targetFieldName = this._bomCollection._targetFieldName;
            foreach (AssetInfo d in this)
            {
                // Each item is cloned with the same deepClone flag, and the source order is kept.
                clone.Add(( AssetInfo )d.Clone(deepClone));
            }
            return clone;
        }

        #endregion

        public override object GetNullRepresentation(string keyString)
        {
            // Returns a new AssetInfo built from the key string instead of null.
            AssetInfo temp = new AssetInfo( keyString );
            return temp;
        }
    }
}
