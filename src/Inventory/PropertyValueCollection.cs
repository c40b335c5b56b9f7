namespace BrariVan.Core.BOM.Inventory
{
	using System;
	using System.Collections;
	using System.ComponentModel;
	using BrariVan.Utility.Common;
	using BrariVan.Framework.ErrorHandling;
	using System.Resources;

	/// <summary>
	/// Bindable list of asset property values.
	/// </summary>
	[Serializable]
	public class PropertyValueCollection : BindingCollection<PropertyValue>
	{
		#region Methods...

		/// <summary>
		/// Matches on description plus component name, not on id, so unsaved values can be found.
		/// Returns the first match or null. A null argument, or an item without a definition or
		/// component, throws.
		/// </summary>
		public PropertyValue Get(AssetPropertyDefinition assetPropertyDefinition)
		{
			PropertyValue result = null;
			for (int i = 0; i < Count; i++)
			{
				if (this[i].AssetPropertyDefinition.Description == assetPropertyDefinition.Description &&
					this[i].AssetPropertyDefinition.ComponentDefinition.Name == assetPropertyDefinition.ComponentDefinition.Name)
				{
					result = this[i];
					break;
				}
			}
			return result;
		}

		#region Find(int id)
		/// <summary>
		/// Finds the property value with the given id in this collection.
		/// </summary>
		/// <param name="id">The id of the property value to find.</param>
		/// <returns>The last matching object within <see cref="PropertyValueCollection"/> or <c>null</c> if no matching object exists.</returns>
		public PropertyValue Find(int id)
		{
			PropertyValue result = null;
			// Scans the whole list with no early exit, which is why the last match wins.
			foreach (PropertyValue b in this)
			{
				if (b.Id == id)
					result = b;
			}
			return result;
		}
		#endregion

		#region Clone(bool deepClone)
		/// <summary>
		/// Creates a clone of this collection.
		/// </summary>
		/// <param name="deepClone">If <c>true</c> then perform deep clone.</param>
		/// <returns>A clone of this object.</returns>
		public PropertyValueCollection Clone(bool deepClone, bool clearId)
		{
			PropertyValueCollection results = new PropertyValueCollection();
			foreach (PropertyValue item in this)
				results.Add((PropertyValue)item.Clone(deepClone, clearId));
			return results;
		}
		#endregion

		#endregion

		#region Constructors/Finalizers...
		public PropertyValueCollection() : base()
		{
		}
		public PropertyValueCollection(IList l) : base(new BasePropertyValueCollection(l))
		{
		}
		public PropertyValueCollection(IList l, int maxCapacity) : base(new BasePropertyValueCollection(l, maxCapacity))
		{
		}
		public PropertyValueCollection(IList l, object source, string targetFieldName) : base(new BasePropertyValueCollection(l, source, targetFieldName))
		{
		}
		#endregion
	}
}
