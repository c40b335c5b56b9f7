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
  public class AuditedFileCollection : BindingCollection<AuditedFile>
  {
    /// <summary>
    /// The default constructor.
    /// </summary>
    public AuditedFileCollection() : base() {}

    /// <summary>
    /// Overridden to cast explicitly to the BO.
    /// </summary>
    /// <param name="l">list to use as the core</param>
    public AuditedFileCollection(IList l) : base(new BaseAuditedFileCollection(l)) {}

    /// <summary>
    /// Overridden to cast explicitly to the BO.
    /// </summary>
    /// <param name="l">list to use as the core</param>
    /// <param name="maxCapacity">the maximum capacity for the list</param>
    public AuditedFileCollection(IList l, int maxCapacity) : base(new BaseAuditedFileCollection(l, maxCapacity)) {}

    /// <summary>
    /// Overridden to cast explicitly to the BO.
    /// </summary>
    /// <param name="l">list to use as the core</param>
    /// <param name="source">source object to the collection - this will be used so that we can properly populate the target field</param>
    /// <param name="targetFieldName">the target field name</param>
    public AuditedFileCollection(IList l, object source, string targetFieldName) : base(new BaseAuditedFileCollection(l, source, targetFieldName)) {}

	} 
}
