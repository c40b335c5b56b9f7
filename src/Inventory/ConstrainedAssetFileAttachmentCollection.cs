using System;
using System.Collections;
using BrariVan.Framework.ErrorHandling;

namespace BrariVan.Core.BOM.Inventory
{
    /// <summary>
    /// This collection makes sure that the first item is set as the graphic represetnation on the asset.
    /// </summary>
    [Serializable]
    public class ConstrainedAssetFileAttachmentCollection : FileAttachmentCollection
    {
        /// <summary>
        /// Asset whose _graphic tracks the attachment added last; the parameterless constructor
        /// leaves it null.
        /// </summary>
        private Asset _asset;

        public ConstrainedAssetFileAttachmentCollection()
        { }

        public ConstrainedAssetFileAttachmentCollection( Asset asset, IList l, int maxCapacity )
            : base(l, maxCapacity)
        {
            _asset = asset;
        }

        /// <summary>
        /// Clears the contents of the collection.
        /// </summary>
        public void Clear()
        {
            _asset._graphic = null;
            this._bomCollection.Clear();
        }

        /// <summary>
        /// Adds an item to the collection.
        /// </summary>
        /// <param name="item">The item to add.</param>
        public void Add(FileAttachment item)
        {
            // A capacity of 0 or less means unlimited. The check runs before the null check, so a
            // full collection throws even for null.
            if (this._bomCollection._maxCapacity > 0 && this.Count == this._bomCollection._maxCapacity)
            {
                throw new CollectionCapacityExceededException(BOMErrorCode.CollectionCapacityExceededError);
            }

            if (item == null)
                throw new NullReferenceException();

            // The latest attachment's name becomes the asset graphic, replacing any earlier one.
            _asset._graphic = item.Name;
            item._asset = _asset;

            this._bomCollection.Add(item);
        }

        /// <summary>
        /// Removes an item from the collection.
        /// </summary>
        /// <param name="item">The item to remove.</param>
        /// <returns>Indicates if the item was removed from the list</returns>
        public bool Remove(FileAttachment item)
        {
            if (!this._bomCollection.Remove(item))
                return false;
            _asset._graphic = null;
            return true;
        }
    }
}
