/*
 * Wraps a list of TechnicianInfo items for data binding by handing the base a
 * BaseTechnicianInfoCollection built from the given list, capacity or owner arguments. Cloning
 * starts a new empty collection and copies the inner collection's capacity, source and target
 * field name. It then appends a clone of each item. A key string is turned into a new
 * TechnicianInfo when the base asks for a null representation.
 */
namespace BrariVan.Core.BOM.Administration
{
	using System;
	using System.Collections;

	#region TechnicianInfoCollection (generated)

	[Serializable]
	public class TechnicianInfoCollection : BindingCollection<TechnicianInfo>, IClonableCollection
	{
		public TechnicianInfoCollection() : base()
		{ }

		public TechnicianInfoCollection(IList l) : base(new BaseTechnicianInfoCollection ( l ))
		{ }

		public TechnicianInfoCollection(IList l, int maxCapacity) : base(new BaseTechnicianInfoCollection ( l, maxCapacity ))
		{ }

		public TechnicianInfoCollection(IList l, object source, string targetFieldName) : base(new BaseTechnicianInfoCollection ( l, source, targetFieldName ))
		{ }

		#region ICloneable Members

		public object Clone()
		{
			return Clone(true);
		}

		/// <summary>
		/// Clone() calls this with true. Settings are copied before the items are added, and each
		/// item is cloned with the same deepClone flag.
		/// </summary>
		public object Clone(bool deepClone)
		{
			TechnicianInfoCollection collection  = new TechnicianInfoCollection();

			collection._bomCollection._maxCapacity = _bomCollection._maxCapacity;
			collection._bomCollection._source = _bomCollection._source;
			collection._bomCollection._targetFieldName = _bomCollection._targetFieldName;
			
			foreach (TechnicianInfo item in this)
			{
				collection.Add((TechnicianInfo) item.Clone(deepClone));
			}

 			return collection;
		}

		#endregion

		#region Implementation of INullRepresentable

		public override object GetNullRepresentation(string keyString)
		{
			TechnicianInfo obj = new TechnicianInfo(keyString);
			
			return obj;
		}

		#endregion
	}

	#endregion

}
