using System;
using System.Collections;

using Iesi.Collections.Generic;

namespace BrariVan.Core.BOM.Administration
{
	/// <summary>
	/// Bindable wrapper whose storage is a BaseUserLookup2InfoCollection held in _bomCollection.
	/// </summary>
	[Serializable()]
	public class UserLookup2InfoCollection : BindingCollection<UserLookup2Info>, IClonableCollection
	{
		#region Constructors

		/// <summary>
		/// Initialize an empty UserLookup2Info collection.
		/// </summary>
		public UserLookup2InfoCollection() :
			base() { }

		/// <summary>
		/// Initialize a UserLookup2Info collection with a collection's values.
		/// </summary>
		public UserLookup2InfoCollection(IList l) :
			base(new BaseUserLookup2InfoCollection(l)) { }

		/// <summary>
		/// Initialize a UserLookup2Info collection with a collection's values and set a maximum capacity. 
		/// </summary>
		public UserLookup2InfoCollection(IList l, int maxCapacity) :
			base(new BaseUserLookup2InfoCollection(l, maxCapacity)) { }

		/// <summary>
		/// source and targetFieldName are passed through to the underlying BOMCollection unchanged.
		/// </summary>
		public UserLookup2InfoCollection(IList l, Object source, String targetFieldName) :
			base(new BaseUserLookup2InfoCollection(l, source, targetFieldName)) { }

		#endregion // Constructors
		
		#region BOMCollection Members
		
		/// <summary>
		/// keyString is ignored here; the placeholder is an empty unsaved entry with Id 0 and a
		/// null Value.
		/// </summary>
		public override object GetNullRepresentation(string keyString)
		{
			UserLookup2Info unsavednewUserLookup2Info = new UserLookup2Info();			

			return unsavednewUserLookup2Info;
		}
		
		#endregion

		#region IClonableCollection
			
		public Object Clone()
		{
			return Clone(true);	// true by default
		}

		/// <summary>
		/// Capacity, source and target field are copied as well as the items, so the clone keeps
		/// the same limits and binding target as the original.
		/// </summary>
		public Object Clone(bool deepClone)
		{
			UserLookup2InfoCollection copy = new UserLookup2InfoCollection();	//clearId == false by default
			copy._bomCollection._maxCapacity = this._bomCollection._maxCapacity;
			copy._bomCollection._source = this._bomCollection._source;
			copy._bomCollection._targetFieldName = this._bomCollection._targetFieldName;

			foreach (UserLookup2Info value in this)
				copy.Add((UserLookup2Info) value.Clone(deepClone)); // deep clone collection contents

			return copy;
		}
		
		#endregion
	} // class UserLookup2InfoCollection
} // namespace BrariVan.Core.BOM.Administration
