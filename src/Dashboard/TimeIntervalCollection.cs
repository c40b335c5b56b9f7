/*
 * Binds time intervals through an internal BaseTimeIntervalCollection built from the constructor
 * arguments, and adds lookup by field name. Contains(string) and the string indexer share one scan
 * that returns the first interval whose FieldName matches, or null.
 */
using System;
using System.Collections.Generic;
using BrariVan.Core.DataAccess;
using System.Collections;


namespace BrariVan.Core.BOM.Dashboard
{
	#region TimeIntervalCollection (generated)

	[Serializable]
	public class TimeIntervalCollection : BindingCollection<TimeInterval>
	{
		public TimeIntervalCollection() : base()
		{ }

		public TimeIntervalCollection(IList l) : base(new BaseTimeIntervalCollection ( l ))
		{ }

		public TimeIntervalCollection(IList l, int maxCapacity) : base(new BaseTimeIntervalCollection ( l, maxCapacity ))
		{ }

		public TimeIntervalCollection(IList l, object source, string targetFieldName) : base(new BaseTimeIntervalCollection ( l, source, targetFieldName ))
		{ }

        public bool Contains(string fieldName)
        {
            return Find(fieldName) != null;
        }

		public TimeInterval this[string fieldName]
		{
			get { return Find(fieldName); }
		}

		private TimeInterval Find(string fieldName)
		{
			foreach (TimeInterval it in this)
			{
				// Case is ignored under current-culture rules, and null is allowed on either side.
				// So "orderdate" finds "OrderDate", and Contains(null) is true when some interval
				// has no FieldName.
				if (String.Compare(it.FieldName, fieldName, true) == 0)
					return it;
			}

			return null;
		}
	}

	[Serializable]
	internal class BaseTimeIntervalCollection : BOMCollection<TimeInterval>
	{
		#region Constructors

		internal BaseTimeIntervalCollection()
		{ }

		internal BaseTimeIntervalCollection(IList l): base(l)
		{ }
		
		internal BaseTimeIntervalCollection(IList l, int maxCapacity) : base( l, maxCapacity)
		{ } 
		
		internal BaseTimeIntervalCollection(IList l, object source, string targetFieldName) : base( l, source, targetFieldName )
		{ } 

		#endregion
	}

	#endregion

}
