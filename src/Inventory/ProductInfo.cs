namespace BrariVan.Core.BOM.Inventory
{
	using System;

	/// <summary>
	/// Lightweight product entry for combo boxes and lists.
	/// </summary>
	[Serializable]
    public class ProductInfo : IClonableBOMObject, IBOMInfoObjectWithId, IIdentifiable<int>, IComboBoxObject
    {
        private int _id;
        private string _name;

        public ProductInfo()
        {
        }

        public ProductInfo(string name)
        {
            _name = name;
        }
        public virtual int Id
		{
			get
            {
                return _id;
            }
		}

        public virtual string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        #region IClonableBOMObject Members

        /// <summary>
        /// Creates a clone of this object.
        /// </summary>
        /// <returns>A clone of this object.</returns>
        public object Clone()
        {
            return Clone(true);
        }

        /// <summary>
        /// Creates a clone of this object.
        /// </summary>
        /// <param name="deepClone">If <c>true</c> then perform deep clone.</param>
        /// <returns>A clone of this object.</returns>
        public object Clone(bool deepClone)
        {
            return Clone(deepClone, false);
        }

		public object Clone(bool deepClone, bool clearId)
		{
			ProductInfo clone = new ProductInfo();

			if (!clearId)
			{
				clone._id = _id;
			}
			clone._name = _name;

			return clone;
		}
        #endregion

		/// <summary>
		/// Unsaved objects have id 0, so two unsaved products with the same name count as equal.
		/// </summary>
		public override bool Equals(object obj)
		{
			if (obj != null && obj is ProductInfo)
			{
				// Non-persistent instances have no id, so compare by name.
				if (Id == 0 || ((ProductInfo)obj).Id == 0)
					return Name == ((ProductInfo)obj).Name;

				return Id == ((ProductInfo)obj).Id;
			}
			return false;
		}
		/// <summary>
		/// Returns the same hash for every instance, since Equals may match objects by id or by
		/// name, and only a shared hash gives equal objects equal hashes in both cases.
		/// </summary>
		public override int GetHashCode()
		{
			return 0;
		}
		public override string ToString()
		{
			// Unsaved objects show their name, since their id is always 0.
			if (_id == 0)
				return "ProductInfo:" + _name;

			return "ProductInfo:" + _id;
		}

    }
}
