/*
 * Holds ProductInfo items in a bindable collection that wraps an internal
 * BaseProductInfoCollection, and can copy itself item by item. Clone builds an empty collection,
 * copies the inner collection's capacity, source and target-field settings into it, then adds a
 * clone of each item in order.
 */
namespace BrariVan.Core.BOM.Inventory
{
	using System;
	using System.Collections;
    using System.Resources;

	[Serializable]
	public class ProductInfoCollection : BindingCollection<ProductInfo>, IClonableCollection
	{
        #region Constructor/Finalizers...

		public ProductInfoCollection() : base()
		{
		}
		/// <summary>
		/// Each overload hands its arguments to a new BaseProductInfoCollection, which the
		/// BindingCollection base then wraps.
		/// </summary>
		public ProductInfoCollection(IList l) : base(new BaseProductInfoCollection(l))
		{
		}
		public ProductInfoCollection(IList l, int maxCapacity) : base(new BaseProductInfoCollection(l, maxCapacity))
		{
		}
		public ProductInfoCollection(IList l, object source, string targetFieldName) : base(new BaseProductInfoCollection(l, source, targetFieldName))
		{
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
			// The parameterless constructor must leave _bomCollection set, since the next lines
			// write its fields directly.
			ProductInfoCollection clone = new ProductInfoCollection();

			clone._bomCollection._maxCapacity = this._bomCollection._maxCapacity;
			clone._bomCollection._source = this._bomCollection._source;
			clone._bomCollection._targetFieldName = this._bomCollection._targetFieldName;

			foreach(ProductInfo item in this)
			{
				clone.Add((ProductInfo)item.Clone(deepClone));
			}

			return clone;
		}			
		#endregion

		#region ICollection<T>
		/// <summary>
		/// The placeholder has id 0, so ProductInfo.Equals compares it by name. It therefore equals
		/// any ProductInfo whose Name matches keyString, persisted or not.
		/// </summary>
		public override object GetNullRepresentation(string keyString)
		{
			ProductInfo nullProductInfo = new ProductInfo(keyString);
			return nullProductInfo;
		}
		#endregion
		#endregion

	}

	[Serializable]
	internal class BaseProductInfoCollection : BOMCollection<ProductInfo>
	{
		#region Constructor/Finalizers...
		internal BaseProductInfoCollection() : base()
		{
		}
		internal BaseProductInfoCollection(IList l) : base(l)
		{
		}
		internal BaseProductInfoCollection(IList l, int maxCapacity) : base(l, maxCapacity)
		{
		}
		internal BaseProductInfoCollection(IList l, object source, string targetFieldName) : base(l, source, targetFieldName)
		{
		}
		#endregion
	}
	
}
