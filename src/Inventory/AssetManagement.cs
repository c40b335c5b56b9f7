/*
 * Builds a read-only, three-level snapshot of asset property values. PropertySnapShot groups the
 * values into PropertyCategory objects by component definition name. Each category splits its
 * values into PropertyCategoryItem objects by group id, and each item keys its values by the
 * definition's Description. The structure is filled only through the internal constructor and Add
 * methods, so code outside the assembly can only read it. String keys for categories and
 * properties ignore case under the current culture, and each enum overload turns the member's name
 * into that string key.
 */
using System;
using System.Collections.ObjectModel;
using System.Collections.Generic;

namespace BrariVan.Core.BOM.Inventory {
	/// <summary>
	/// Items are keyed by their Group, so adding a second item with the same group throws
	/// ArgumentException; PropertyCategory.Add checks ItemExists first to avoid that.
	/// </summary>
	public class PropertyCategoryItemCollection : KeyedCollection<int, PropertyCategoryItem> {
		public PropertyCategoryItemCollection() : base() {
		}

		protected override int GetKeyForItem(PropertyCategoryItem item) {
			return item.Group;
		}
	}

	public class PropertyCategory {
		PropertyCategoryItemCollection _items;
		string _name;
		ChangeStatus _changeStatus;

		internal PropertyCategory(string category) {
			_items = new PropertyCategoryItemCollection();
			_name = category;
		}

		internal void Add(PropertyValue pv) {
			int groupId = pv.GroupId.Value;
			PropertyCategoryItem pci; 
			if(!ItemExists(groupId)) {
				pci = new PropertyCategoryItem(groupId);
				_items.Add(pci);
			} else {
				// With an int key type, this indexer looks up by group id, not by position: group
				// 7 is found even if it is the only item.
				pci = _items[groupId];
			}
			pci.Add(pv);
		}

		public int ItemCount {
			get {
				return _items.Count;
			}
		}

		public bool  ItemExists(int groupID) {
			return _items.Contains(groupID);
		}

		public string Name {
			get {
				return _name;
			}
		}

		public PropertyCategoryItem this[int index] {
			get {
				// Casting to the base Collection reaches the positional indexer, which the keyed
				// int indexer would otherwise hide. So this[0] means the first item added, not
				// group 0.
				Collection<PropertyCategoryItem> items = _items;
				return items[index];
			}
		}

		public ChangeStatus ChangeStatus {
			get {
				// The getter always rebuilds the status by OR-ing every item's status, so any
				// value set through the internal setter is replaced on the next read. A category
				// with no items yields None.
				_changeStatus = ChangeStatus.None;
				foreach(PropertyCategoryItem item in _items) {
					_changeStatus |= item.ChangeStatus;
				}
				return _changeStatus;
			}
			internal set {
				_changeStatus = value;
			}
		}

		public PropertyValue this[Properties property] {
			get {
				if (!Enum.IsDefined(typeof(Properties), property))
				{
					throw new ArgumentOutOfRangeException("property");
				}
				// the property is looked up in the first item of the category.
				return this[0][property];
			}
		}

		public PropertyValue this[string property] {
			get {
				return this[0][property];
			}
		}

		/// <summary>
		/// A public GetEnumerator lets foreach walk the items in insertion order without the class
		/// implementing IEnumerable.
		/// </summary>
		public IEnumerator<PropertyCategoryItem> GetEnumerator() {
			return _items.GetEnumerator();
		}
	}

	public class PropertyValueDictionary : Dictionary<string, PropertyValue> {
		/// <summary>
		/// Keys compare without case under the current culture, so "Color" and "COLOR" are the same
		/// property.
		/// </summary>
		public PropertyValueDictionary() : base(StringComparer.CurrentCultureIgnoreCase) {
		}
	}

	public class PropertyCategoryItem{
		PropertyValueDictionary _values;
		int _group;
		ChangeStatus _changeStatus;

		internal PropertyCategoryItem(int group) {
			_values = new PropertyValueDictionary();
			_group = group;
		}

		public int PropertyValueCount {
			get {
				return _values.Count;
			}
		}

		public int Group {
			get {
				return _group;
			}
		}
		
		public bool ContainsProperty(Properties property) {
			// The enum member's name is used as the key, so this finds a value only if its
			// Description equals that name, ignoring case.
			return _values.ContainsKey(property.ToString());
		}

		public bool ContainsProperty(string property) {
			return _values.ContainsKey(property);
		}

		public PropertyValue this[Properties property] {
			get {
				if (!Enum.IsDefined(typeof(Properties), property))
				{
					throw new ArgumentOutOfRangeException("property");
				}
				return _values[property.ToString()];
			}
		}

		public PropertyValue this[string property] {
			get {
				return _values[property];
			}
		}

        public IEnumerator<PropertyValue> GetEnumerator() {
			return _values.Values.GetEnumerator();
		}
		
		internal void Add(PropertyValue pv) {
			// A later value with the same Description, ignoring case, replaces the earlier one, so
			// each item keeps at most one value per description.
			string key = pv.AssetPropertyDefinition.Description;
			if (!ContainsProperty(key)) {
				_values.Add(key, pv);
			} else {
				_values[key] = pv;
			}
		}

		public ChangeStatus ChangeStatus {
			get {
				_changeStatus = ChangeStatus.None;
				// This foreach uses this class's own GetEnumerator, which walks the dictionary
				// values.
				foreach (PropertyValue value in this) {
					_changeStatus |= value.ChangeStatus;
				}
				return _changeStatus;
			}
			internal set {
				_changeStatus = value;
			}
		}
	}

	class PropertyCatalog {

		public PropertyCatalog() {
		}

	}

	public class PropertyCategoryDictionary : Dictionary<string, PropertyCategory> {
		public PropertyCategoryDictionary() : base(StringComparer.CurrentCultureIgnoreCase) {
		}
	}

	public class PropertySnapShot {
		PropertyCategoryDictionary _categories;

		internal PropertySnapShot(PropertyValueCollection propertyValues) {
			_categories = new PropertyCategoryDictionary();

			// Each value passes through two get-or-create steps: first its category by component
			// definition name, then its item by group id inside PropertyCategory.Add.
			foreach (PropertyValue pv in propertyValues) {
				PropertyCategory pc = GetPropertyCategory(pv.AssetPropertyDefinition.ComponentDefinition.Name);
				pc.Add(pv);
			}
		}

		/// <summary>
		/// Returns the existing category for the name, or creates and registers a new one, so
		/// repeated names share one PropertyCategory.
		/// </summary>
		private PropertyCategory GetPropertyCategory(string category) {
			PropertyCategory pc;
			if (!ContainsCategory(category)) {
				pc = new PropertyCategory(category);
				_categories.Add(category, pc);
			} else {
				pc = this[category];
			}
			return pc;
		}

		public bool ContainsCategory(Category category) {
			return _categories.ContainsKey(category.ToString());
		}

		public bool ContainsCategory(string category) {
			return _categories.ContainsKey(category);
		}

		public int CategoryCount {
			get {
				return _categories.Count;
			}
		}

		public PropertyCategory this[Category category] {
			get {
				if (!Enum.IsDefined(typeof(Category), category)) {
					throw new ArgumentOutOfRangeException("category");
				}
				return _categories[category.ToString()];
			}
		}

		public PropertyCategory this[string category] {
			get {
				return _categories[category];
			}
		}

		public IEnumerator<PropertyCategory> GetEnumerator() {
			return _categories.Values.GetEnumerator();
		}
	}
}
