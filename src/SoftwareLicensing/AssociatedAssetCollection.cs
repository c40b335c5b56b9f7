/*
 * A bindable list of AssociatedAsset items that can wrap a BaseAssociatedAssetCollection built
 * over an existing IList, with a capacity limit or an owner object and field name. It adds lookup
 * by asset Id and a clone that carries over the wrapper settings and clones each item.
 */
using System;
using System.Collections;

namespace BrariVan.Core.BOM.SoftwareLicensing
{
	[Serializable]
	public class AssociatedAssetCollection : BindingCollection<AssociatedAsset>, IClonableCollection
	{
		#region Constructors

		public AssociatedAssetCollection()
		{
		}
		
		public AssociatedAssetCollection(IList l)
			: base(new BaseAssociatedAssetCollection(l))
		{
		}
		
		public AssociatedAssetCollection(IList l, int maxCapacity)
			: base(new BaseAssociatedAssetCollection(l, maxCapacity))
		{
		}
		
		public AssociatedAssetCollection(IList l, object source, string targetFieldName)
			: base(new BaseAssociatedAssetCollection(l, source, targetFieldName))
		{
		}
		
		#endregion // Constructors

        #region Public Methods

        /// <summary>
        /// Scans in order and returns the first item whose relationship has the given Id; items
        /// with no relationship are skipped, and null means no match.
        /// </summary>
        public AssociatedAsset FindAssociatedAsset(int assetId)
        {
            foreach (AssociatedAsset associatedAsset in this)
            {
                if (associatedAsset.AssetRelationship != null && associatedAsset.AssetRelationship.Id == assetId)
                {
                    return associatedAsset;
                }
            }

            return null;
        }

        #endregion // Public Methods

		#region IClonableCollection Members

		public object Clone()
		{
			// Clone with no argument is deep.
			return Clone(true);
		}

		public object Clone(bool deepClone)
		{
			AssociatedAssetCollection clone = new AssociatedAssetCollection();
			
			// Copies the capacity, owner object and target field name of the inner collection, so
			// the copy is set up like the original.
			clone._bomCollection._maxCapacity = this._bomCollection._maxCapacity;
			clone._bomCollection._source = this._bomCollection._source;
			clone._bomCollection._targetFieldName = this._bomCollection._targetFieldName;
			
			foreach (AssociatedAsset associatedSoftwareTitle in this)
			{
				// Each item is cloned with clearId set to true.
				clone.Add((AssociatedAsset)associatedSoftwareTitle.Clone(deepClone, true));
			}
			
			return clone;
		}

		#endregion
	}
}
