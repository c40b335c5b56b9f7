/*
 * Keeps an ordered list of strings in step with a run of fields on another object, named by a
 * prefix and a 1-based number, and reads and writes those fields by reflection. The constructor
 * loads existing field values, and every insert, replace, remove or clear rewrites the fields so
 * that field N holds item N-1 and the fields past the last item are null.
 */
using System;
using System.Collections;
using System.Collections.ObjectModel;
using System.Reflection;
using BrariVan.Utility.Common.Logging;

namespace BrariVan.Core.BOM
{
	/// <summary>
	/// This type supports the BOM infrastructure
	/// </summary>
	[Serializable]
	public class SubstitutionValueCollection : Collection<string>
	{
		/// <summary>
		/// Any maximum length at or below this value turns truncation off.
		/// </summary>
		private const int unlimitedLength = -1;

		private object _container;
		private string _prefix;
		private int _capacity;
		private int _maxValueLength;
		/// <summary>
		/// Built once from prefix and capacity: prefix 'Value' with capacity 3 gives Value1, Value2
		/// and Value3.
		/// </summary>
		private string[] _fieldNames;

		public SubstitutionValueCollection(object o, string prefix, int capacity) : this(o, prefix, capacity, unlimitedLength) {}

	    /// <summary>
	    /// Covers public and private instance fields; GetField still skips private fields declared
	    /// on base types, which the helpers handle by retrying on the direct base type only.
	    /// </summary>
	    private BindingFlags bindingFlags =
			BindingFlags.Instance
			| BindingFlags.Public
			| BindingFlags.NonPublic
			| BindingFlags.FlattenHierarchy;

		public SubstitutionValueCollection(object o, string prefix, int capacity, int maxValueLength)
		{
			_container = o;
			_prefix = prefix;
			_capacity = capacity;
			_maxValueLength = maxValueLength;

			_fieldNames = new string[capacity];

			for (int x = 0; x < capacity; x++)
				_fieldNames[x] = string.Format("{0}{1}", prefix, x + 1);

			// Items loaded here go through Add, so they are truncated to the maximum length and
			// written back to their fields.
			SetInitialValues();
		}

		protected override void InsertItem(int index, string newItem)
		{
			// Each item needs its own field, so the item count cannot exceed capacity; with
			// capacity 0, every insert throws.
			if (Count >= _capacity)
				throw new CollectionCapacityExceededException();

			base.InsertItem(index, CheckMaxLength(newItem));
			SetValues();
		}

		protected override void SetItem(int index, string newItem)
		{
			if (index >= _capacity)
				throw new CollectionCapacityExceededException();

			string existingObj = this.Items[index];
			base.SetItem(index, CheckMaxLength(newItem));
			SetValues();
		}

		protected override void RemoveItem(int index)
		{
			string existingObj = this.Items[index];
			base.RemoveItem(index);
			SetValues();

			// the former last value has moved down, so its old field no longer holds a value
			if (this.Count < _fieldNames.Length)
				SetFieldValue(_container, _fieldNames[this.Count], null);
		}

		protected override void ClearItems()
		{
			base.ClearItems();
			ClearValues();
		}

		private string CheckMaxLength(string value)
		{
			if (_maxValueLength > unlimitedLength)
			{
				if (string.IsNullOrEmpty(value) || value.Length <= _maxValueLength)
					return value;
				// For example, a maximum of 5 turns 'abcdefgh' into 'abcde'; null and empty values
				// pass through unchanged.
				return value.Substring(0, _maxValueLength);
			}
			else
				return value;
		}

		private void SetValues()
		{
			for (int x = 0; x < this.Count; x++)
				SetFieldValue(_container, _fieldNames[x], this[x]);
		}

		private void SetInitialValues()
		{
			// populate existing values into the collection, stopping at the first empty value
			for (int x = 0; x < _fieldNames.Length; x++)
			{
				string val = GetFieldValue(_container, _fieldNames[x]) as string;

				// Loading stops at the first field that is null or not a string, so values after
				// such a gap are not loaded.
				if (val == null)
					return;

				Add(val);
			}
		}

		private void ClearValues()
		{
			for (int x = 0; x < _capacity; x++)
				SetFieldValue(_container, _fieldNames[x], null);
		}

		#region Reflection Helpers

		private object GetFieldValue(object obj, string fieldName)
		{
			FieldInfo f = obj.GetType().GetField(fieldName, bindingFlags);

			if (f == null)
			{
                f = obj.GetType().BaseType.GetField(fieldName, bindingFlags);

                if (f == null)
                {
                    if (!(obj is ArrayList))
					    Log.Error("Field does not exist: " + obj.GetType().ToString() + ":" + fieldName);
                    
				    // A missing field yields null, which ends initial loading; no error is logged
				    // when the container is an ArrayList.
				    return null;
                }
			}

			return f.GetValue(obj);
		}

		private void SetFieldValue(object obj, string fieldName, object value)
		{
			FieldInfo f = obj.GetType().GetField(fieldName, bindingFlags);

			if (f == null)
			{
				f = obj.GetType().BaseType.GetField(fieldName, bindingFlags);

				if (f == null)
				{
                    if(!(obj is ArrayList))
					    Log.Error("Field does not exist: " + obj.GetType().ToString() + ":" + fieldName);

                    return;
				}
            }

			f.SetValue(obj, value);
		}

		#endregion
	}
}
