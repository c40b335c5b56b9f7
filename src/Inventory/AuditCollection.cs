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
  public class AuditCollection : BindingCollection<Audit>
  {
    /// <summary>
    /// The default constructor.
    /// </summary>
    public AuditCollection() : base() {}

    /// <summary>
    /// Overridden to cast explicitly to the BO.
    /// </summary>
    /// <param name="l">list to use as the core</param>
    public AuditCollection(IList l) : base(new BaseAuditCollection(l)) {}

    /// <summary>
    /// Overridden to cast explicitly to the BO.
    /// </summary>
    /// <param name="l">list to use as the core</param>
    /// <param name="maxCapacity">the maximum capacity for the list</param>
    public AuditCollection(IList l, int maxCapacity) : base(new BaseAuditCollection(l, maxCapacity)) {}

    /// <summary>
    /// Overridden to cast explicitly to the BO.
    /// </summary>
    /// <param name="l">list to use as the core</param>
    /// <param name="source">source object to the collection - this will be used so that we can properly populate the target field</param>
    /// <param name="targetFieldName">the target field name</param>
    public AuditCollection(IList l, object source, string targetFieldName) : base(new BaseAuditCollection(l, source, targetFieldName)) {}

	} 
}
