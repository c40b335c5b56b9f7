/*
 * Gives InvalidAsset a bindable collection type. Each public constructor that takes a list wraps
 * it in the internal BaseInvalidAssetCollection, passing the capacity, or the source object and
 * target field name, through unchanged. The parameterless constructor calls the base with no inner
 * collection.
 */
using System;
using System.Collections;

namespace BrariVan.Core.BOM.SystemHealth
{
	[Serializable]
	public class InvalidAssetCollection : BindingCollection<InvalidAsset>
	{
        #region Constructors

        public InvalidAssetCollection()
            : base()
        { }


        public InvalidAssetCollection(IList l)
            : base(new BaseInvalidAssetCollection(l))
        { }

        public InvalidAssetCollection(IList l, int maxCapacity)
            : base(new BaseInvalidAssetCollection(l, maxCapacity))
        { }
        public InvalidAssetCollection(IList l, Object source, string targetFieldName)
            : base(new BaseInvalidAssetCollection(l, source, targetFieldName))
        { }
        #endregion
}

	/// <summary>
	/// Internal typed layer over BOMCollection; every constructor only forwards its arguments to
	/// the base.
	/// </summary>
	[Serializable]
	internal class BaseInvalidAssetCollection : BOMCollection<InvalidAsset>
	{
        #region Constructors

        internal BaseInvalidAssetCollection()
            : base()
        { }


        internal BaseInvalidAssetCollection(IList l)
            : base(l)
        { }

        internal BaseInvalidAssetCollection(IList l, int maxCapacity)
            : base(l, maxCapacity)
        { }
        internal BaseInvalidAssetCollection(IList l, Object source, string targetFieldName)
            : base(l, source, targetFieldName)
        { }
        #endregion
}	
}
