using System;
using System.Collections;

using Iesi.Collections.Generic;

namespace BrariVan.Core.BOM.Administration
{
	/// <summary>
	/// Bindable PriorityInfo list backed by a BasePriorityInfoCollection.
	/// </summary>
	[Serializable()]
	public class PriorityInfoCollection : BindingCollection<PriorityInfo>, IClonableCollection
	{
		#region Constructors

		/// <summary>
		/// Initialize an empty PriorityInfo collection.
		/// </summary>
		public PriorityInfoCollection() :
			base() { }

		/// <summary>
		/// Initialize a PriorityInfo collection with a collection's values.
		/// </summary>
		public PriorityInfoCollection(IList l) :
			base(new BasePriorityInfoCollection(l)) { }

		/// <summary>
		/// Initialize a PriorityInfo collection with a collection's values and set a maximum capacity. 
		/// </summary>
		public PriorityInfoCollection(IList l, int maxCapacity) :
			base(new BasePriorityInfoCollection(l, maxCapacity)) { }

		public PriorityInfoCollection(IList l, Object source, String targetFieldName) :
			base(new BasePriorityInfoCollection(l, source, targetFieldName)) { }

		#endregion // Constructors
		
		#region BOMCollection Members
		
		/// <summary>
		/// The placeholder carries keyString as its Name, with Id 0 so it counts as unsaved.
		/// </summary>
		public override object GetNullRepresentation(string keyString)
		{
			PriorityInfo unsavednewPriorityInfo = new PriorityInfo(keyString);			

			return unsavednewPriorityInfo;
		}
		
		#endregion

		#region IClonableCollection
			
		public Object Clone()
		{
			return Clone(true);	// true by default
		}

		/// <summary>
		/// The copy starts empty, then takes over capacity, source and target field before the
		/// items are added.
		/// </summary>
		public Object Clone(bool deepClone)
		{
			PriorityInfoCollection copy = new PriorityInfoCollection();	//clearId == false by default
			copy._bomCollection._maxCapacity = this._bomCollection._maxCapacity;
			copy._bomCollection._source = this._bomCollection._source;
			copy._bomCollection._targetFieldName = this._bomCollection._targetFieldName;

			foreach (PriorityInfo value in this)
				copy.Add((PriorityInfo) value.Clone(deepClone)); // deep clone collection contents

			return copy;
		}
		
		#endregion
	} // class PriorityInfoCollection
} // namespace BrariVan.Core.BOM.Administration
