/*
 * Holds ProductTypeInfo items in a bindable collection over an internal
 * BaseProductTypeInfoCollection, with lookups by id or by name and an item-by-item copy. Both
 * lookups walk the items in order, return the first match and give null when nothing matches.
 * Clone copies the inner collection's capacity, source and target-field settings into a new
 * collection, then adds a clone of each item.
 */
namespace BrariVan.Core.BOM.Inventory
{
	using System;
	using System.Collections;
    using System.Resources;

	[Serializable]
	public class ProductTypeInfoCollection : BindingCollection<ProductTypeInfo>, IClonableCollection
	{
        #region Methods...

        /// <summary>
        /// Finds the product type with the given id in this collection.
        /// </summary>
        /// <param name="productTypeId">The id of the product type to find.</param>
        /// <returns>The first matching object within <see cref="ProductTypeInfoCollection"/> or <c>null</c> if no matching object exists.</returns>
        public ProductTypeInfo FindProductTypeInfoById(int productTypeId)
        {
            // This is a linear scan. When ids are duplicated the earliest item wins, and an
            // argument of 0 matches the first item whose Id is 0.
            foreach (ProductTypeInfo item in this)
            {
                if (item.Id == productTypeId)
                {
                    return item;
                }
            }

            // If we didn't find anything...
            return null;
        }
        #endregion

        #region Constructor/Finalizers...

		public ProductTypeInfoCollection() : base()
		{
		}
		public ProductTypeInfoCollection(IList l) : base(new BaseProductTypeInfoCollection(l))
		{
		}
		public ProductTypeInfoCollection(IList l, int maxCapacity) : base(new BaseProductTypeInfoCollection(l, maxCapacity))
		{
		}
		public ProductTypeInfoCollection(IList l, object source, string targetFieldName) : base(new BaseProductTypeInfoCollection(l, source, targetFieldName))
		{
		}
		#endregion

		#region Properties...
		public ProductTypeInfo this[string name]
		{
			get
			{
				// The comparison calls Equals on the argument, so it is case-sensitive, a null
				// name throws NullReferenceException, and items with a null Name never match.
				foreach(ProductTypeInfo item in this)
				{
					if(name.Equals(item.Name))
					{
						return item;
					}
				}
				
				return null;
			}
		}
		#endregion

		#region Methods...
		#region ICloneableCollection
		public object Clone()
		{
			return Clone(true);
		}

		public object Clone(bool deepClone)
		{
			ProductTypeInfoCollection clone = new ProductTypeInfoCollection();

			// The parameterless constructor must leave _bomCollection set, since these lines write
			// its fields directly.
			clone._bomCollection._maxCapacity = this._bomCollection._maxCapacity;
			clone._bomCollection._source = this._bomCollection._source;
			clone._bomCollection._targetFieldName = this._bomCollection._targetFieldName;

			foreach(ProductTypeInfo item in this)
			{
				clone.Add((ProductTypeInfo)item.Clone(deepClone));
			}

			return clone;
		}			
		#endregion

		#region ICollection<T>
		/// <summary>
		/// Builds the placeholder from keyString through the ProductTypeInfo(string) constructor,
		/// so each call returns a new instance.
		/// </summary>
		public override object GetNullRepresentation(string keyString)
		{
			ProductTypeInfo nullProductTypeInfo = new ProductTypeInfo(keyString);
			return nullProductTypeInfo;
		}
		#endregion
		#endregion
	}

	[Serializable]
	internal class BaseProductTypeInfoCollection : BOMCollection<ProductTypeInfo>
	{
		#region Constructor/Finalizers...
		internal BaseProductTypeInfoCollection() : base()
		{
		}
		internal BaseProductTypeInfoCollection(IList l) : base(l)
		{
		}
		internal BaseProductTypeInfoCollection(IList l, int maxCapacity) : base(l, maxCapacity)
		{
		}
		internal BaseProductTypeInfoCollection(IList l, object source, string targetFieldName) : base(l, source, targetFieldName)
		{
		}
		#endregion
	}
}
