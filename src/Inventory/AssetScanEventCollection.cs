using System;
using System.Collections;
using System.Collections.Generic;
using BrariVan.Utility.Common;

namespace BrariVan.Core.BOM.Inventory
{
  /// <summary>
  /// Strongly-typed list for the BO(s).
  /// </summary>
  [Serializable]
  public class AssetScanEventCollection : BindingCollection<AssetScanEvent>
  {
    /// <summary>
    /// The default constructor.
    /// </summary>
    public AssetScanEventCollection() : base() {}

    /// <summary>
    /// Overridden to cast explicitly to the BO.
    /// </summary>
    /// <param name="l">list to use as the core</param>
    public AssetScanEventCollection(IList l) : base(new BaseAssetScanEventCollection(l)) {}

    /// <summary>
    /// Overridden to cast explicitly to the BO.
    /// </summary>
    /// <param name="l">list to use as the core</param>
    /// <param name="maxCapacity">the maximum capacity for the list</param>
    public AssetScanEventCollection(IList l, int maxCapacity) : base(new BaseAssetScanEventCollection(l, maxCapacity)) {}

    /// <summary>
    /// Overridden to cast explicitly to the BO.
    /// </summary>
    /// <param name="l">list to use as the core</param>
    /// <param name="source">source object to the collection - this will be used so that we can properly populate the target field</param>
    /// <param name="targetFieldName">the target field name</param>
    public AssetScanEventCollection(IList l, object source, string targetFieldName) : base(new BaseAssetScanEventCollection(l, source, targetFieldName)) {}

	} 
}
