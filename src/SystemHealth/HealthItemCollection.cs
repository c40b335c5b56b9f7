/*
 * Gives HealthItem a bindable collection type. Each public constructor that takes a list wraps it
 * in the internal BaseHealthItemCollection, passing the capacity, or the source object and target
 * field name, through unchanged. The parameterless constructor calls the base with no inner
 * collection.
 */
using System;
using System.Collections;

namespace BrariVan.Core.BOM.SystemHealth
{
	[Serializable]
	public class HealthItemCollection : BindingCollection<HealthItem>
	{
        #region Constructors

        public HealthItemCollection()
            : base()
        { }


        public HealthItemCollection(IList l)
            : base(new BaseHealthItemCollection(l))
        { }

        public HealthItemCollection(IList l, int maxCapacity)
            : base(new BaseHealthItemCollection(l, maxCapacity))
        { }
        public HealthItemCollection(IList l, Object source, string targetFieldName)
            : base(new BaseHealthItemCollection(l, source, targetFieldName))
        { }
        #endregion
}

	/// <summary>
	/// Internal typed layer over BOMCollection; every constructor only forwards its arguments to
	/// the base.
	/// </summary>
	[Serializable]
	internal class BaseHealthItemCollection : BOMCollection<HealthItem>
	{
        #region Constructors

        internal BaseHealthItemCollection()
            : base()
        { }


        internal BaseHealthItemCollection(IList l)
            : base(l)
        { }

        internal BaseHealthItemCollection(IList l, int maxCapacity)
            : base(l, maxCapacity)
        { }
        internal BaseHealthItemCollection(IList l, Object source, string targetFieldName)
            : base(l, source, targetFieldName)
        { }
        #endregion
}	
}
