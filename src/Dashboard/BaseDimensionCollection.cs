/*
 * Defines the binding collections for dashboard view definitions, dimensions and measures. Each
 * public wrapper hands its base an inner BOMCollection subclass built from the same list, capacity
 * or owner arguments. The dimension and measure wrappers add a string indexer. It scans the items
 * in order and returns the first whose FieldName matches regardless of case, or null when none
 * does. The two scans compare strings differently, as noted where each one compares.
 */
using System;
using System.Collections.Generic;
using BrariVan.Core.DataAccess;
using System.Collections;


namespace BrariVan.Core.BOM.Dashboard
{
	#region DashboardViewDefinitionCollection (generated)

	[Serializable]
	public class DashboardViewDefinitionCollection : BindingCollection<DashboardViewDefinition>
	{
		public DashboardViewDefinitionCollection() : base()
		{ }

		public DashboardViewDefinitionCollection(IList l) : base(new BaseDashboardViewDefinitionCollection ( l ))
		{ }

		public DashboardViewDefinitionCollection(IList l, int maxCapacity) : base(new BaseDashboardViewDefinitionCollection ( l, maxCapacity ))
		{ }

		public DashboardViewDefinitionCollection(IList l, object source, string targetFieldName) : base(new BaseDashboardViewDefinitionCollection ( l, source, targetFieldName ))
		{ }
		
	}

	[Serializable]
	internal class BaseDashboardViewDefinitionCollection : BOMCollection<DashboardViewDefinition>
	{
		#region Constructors

		internal BaseDashboardViewDefinitionCollection()
		{ }

		internal BaseDashboardViewDefinitionCollection(IList l): base(l)
		{ }
		
		internal BaseDashboardViewDefinitionCollection(IList l, int maxCapacity) : base( l, maxCapacity)
		{ } 
		
		internal BaseDashboardViewDefinitionCollection(IList l, object source, string targetFieldName) : base( l, source, targetFieldName )
		{ } 

		#endregion
	}

	#endregion

	#region DimensionCollection (generated)

	[Serializable]
	public class DimensionCollection : BindingCollection<Dimension>
	{
		public DimensionCollection() : base()
		{ }

		public DimensionCollection(IList l) : base(new BaseDimensionCollection ( l ))
		{ }

		public DimensionCollection(IList l, int maxCapacity) : base(new BaseDimensionCollection ( l, maxCapacity ))
		{ }

		public DimensionCollection(IList l, object source, string targetFieldName) : base(new BaseDimensionCollection ( l, source, targetFieldName ))
		{ }

		#region Indexers

		/// <summary>
		/// Returns null rather than throwing when no dimension has that name. With duplicate names
		/// the earlier one wins.
		/// </summary>
		public virtual Dimension this[string fieldName]
		{
			get { return Find(fieldName); }
		}

		#endregion

		#region Privat Metods

		private Dimension Find(string fieldName)
		{
			foreach (Dimension it in this)
			{
				// fieldName must not be null, because Equals is called on it, and an item whose
				// FieldName is null never matches. Invariant-culture rules apply, so "Region"
				// finds an item named "REGION".
				if (fieldName.Equals(it.FieldName, StringComparison.InvariantCultureIgnoreCase))
					return it;
			}
			
			return null;
		}

		#endregion
	}

	/// <summary>
	/// Unlike the other inner collections in this file, this one and its constructors are public.
	/// </summary>
	[Serializable]
	public class BaseDimensionCollection : BOMCollection<Dimension>
	{
		#region Constructors

		public BaseDimensionCollection()
		{ }

		public BaseDimensionCollection(IList l): base(l)
		{ }
		
		public BaseDimensionCollection(IList l, int maxCapacity) : base( l, maxCapacity)
		{ } 
		
		public BaseDimensionCollection(IList l, object source, string targetFieldName) : base( l, source, targetFieldName )
		{ } 

		#endregion
	}

	#endregion

	#region MeasureCollection (generated)

	[Serializable]
	public class MeasureCollection : BindingCollection<Measure>
	{
		public MeasureCollection() : base()
		{ }

		public MeasureCollection(IList l) : base(new BaseMeasureCollection ( l ))
		{ }

		public MeasureCollection(IList l, int maxCapacity) : base(new BaseMeasureCollection ( l, maxCapacity ))
		{ }

		public MeasureCollection(IList l, object source, string targetFieldName) : base(new BaseMeasureCollection ( l, source, targetFieldName ))
		{ }

		public Measure this[string fieldName]
		{
			get { return Find(fieldName); }
		}

		private Measure Find(string fieldName)
		{
			foreach (Measure it in this)
			{
				// String.Compare with ignoreCase true uses the current culture and accepts null on
				// either side. Two nulls compare equal, so this[null] returns the first measure
				// that has no FieldName.
				if (String.Compare(it.FieldName, fieldName, true) == 0)
					return it;
			}

			return null;
		}
	}

	[Serializable]
	internal class BaseMeasureCollection : BOMCollection<Measure>
	{
		#region Constructors

		internal BaseMeasureCollection()
		{ }

		internal BaseMeasureCollection(IList l): base(l)
		{ }
		
		internal BaseMeasureCollection(IList l, int maxCapacity) : base( l, maxCapacity)
		{ } 
		
		internal BaseMeasureCollection(IList l, object source, string targetFieldName) : base( l, source, targetFieldName )
		{ } 

		#endregion
	}

	#endregion
}
