using System;
using System.Collections;

using Iesi.Collections.Generic;

namespace BrariVan.Core.BOM.Administration
{
	/// <summary>
	/// Bindable DepartmentNumberInfo list backed by a BaseDepartmentNumberInfoCollection, with
	/// lookup by Id or by Number.
	/// </summary>
	[Serializable()]
	public class DepartmentNumberInfoCollection : BindingCollection<DepartmentNumberInfo>, IClonableCollection
	{
		#region Constructors

		/// <summary>
		/// Initialize an empty DepartmentNumberInfo collection.
		/// </summary>
		public DepartmentNumberInfoCollection() :
			base() { }

		/// <summary>
		/// Initialize a DepartmentNumberInfo collection with a collection's values.
		/// </summary>
		public DepartmentNumberInfoCollection(IList l) :
			base(new BaseDepartmentNumberInfoCollection(l)) { }

		/// <summary>
		/// Initialize a DepartmentNumberInfo collection with a collection's values and set a maximum capacity. 
		/// </summary>
		public DepartmentNumberInfoCollection(IList l, int maxCapacity) :
			base(new BaseDepartmentNumberInfoCollection(l, maxCapacity)) { }

		public DepartmentNumberInfoCollection(IList l, Object source, String targetFieldName) :
			base(new BaseDepartmentNumberInfoCollection(l, source, targetFieldName)) { }

		#endregion // Constructors
		
		#region IClonableCollection

		public Object Clone()
		{
			return Clone(true);	// true by default
		}

		public Object Clone(bool deepClone)
		{
			DepartmentNumberInfoCollection copy = new DepartmentNumberInfoCollection();	//clearId == false by default
			copy._bomCollection._maxCapacity = this._bomCollection._maxCapacity;
			copy._bomCollection._source = this._bomCollection._source;
			copy._bomCollection._targetFieldName = this._bomCollection._targetFieldName;

			foreach (DepartmentNumberInfo value in this)
				copy.Add((DepartmentNumberInfo) value.Clone(deepClone)); // deep clone collection contents

			return copy;
		}

		#endregion
		
		#region BOMCollection Members
		
		/// <summary>
		/// The placeholder carries keyString as its Number and has Id 0, so it is an unsaved entry.
		/// </summary>
		public override object GetNullRepresentation(string keyString)
		{
			DepartmentNumberInfo unsavednewDepartmentNumberInfo = new DepartmentNumberInfo(keyString);			

			return unsavednewDepartmentNumberInfo;
		}
		
		#endregion

		#region Member Methods

		/// <summary>
		/// Linear search returning the first match, or null if none; id 0 matches unsaved entries.
		/// </summary>
		public DepartmentNumberInfo FindDepartmentNumberInfoById(Int32 id)
		{
			foreach (DepartmentNumberInfo info in this)
				if (info.Id == id)
					return info;
			
			return null;
		}

		/// <summary>
		/// Case-sensitive ordinal-culture compare; returns the first match or null. Two null
		/// numbers compare equal.
		/// </summary>
		public DepartmentNumberInfo FindDepartmentNumberInfoByNumber(String number)
		{
			foreach (DepartmentNumberInfo info in this)
				if (String.Compare(info.Number, number, false) == 0)
					return info;

			return null;
		}

		#endregion
	} // class DepartmentNumberInfoCollection
} // namespace BrariVan.Core.BOM.Administration
