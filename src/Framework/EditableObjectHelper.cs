using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace BrariVan.Utility.Common
{
	/// <summary>
	/// Does the IEditableObject work of its owner: BeginEdit keeps the values of the owner's
	/// fields, CancelEdit puts them back and EndEdit keeps the new ones.
	/// </summary>
	[Serializable]
	public class EditableObjectHelper
	{
		private readonly object _owner;
		private Hashtable _originalValues = new Hashtable();
		private bool _isEditing;

		public EditableObjectHelper(object owner)
		{
			_owner = owner;
		}

		/// <summary>
		/// The field values kept by the last BeginEdit, by field name.
		/// </summary>
		public Hashtable OriginalValues
		{
			get { return _originalValues; }
		}

		public void BeginEdit()
		{
			_originalValues = ReadFieldValues();
			_isEditing = true;
		}

		public void CancelEdit()
		{
			if (!_isEditing)
				return;
			foreach (FieldInfo field in GetFields())
			{
				if (_originalValues.ContainsKey(field.Name))
					field.SetValue(_owner, _originalValues[field.Name]);
			}
			_isEditing = false;
		}

		public void EndEdit()
		{
			_isEditing = false;
		}

		protected Hashtable ReadFieldValues()
		{
			Hashtable values = new Hashtable();
			foreach (FieldInfo field in GetFields())
				values[field.Name] = field.GetValue(_owner);
			return values;
		}

		/// <summary>
		/// The instance fields of the owner and its base classes, but for event handlers and the
		/// owner's own edit helper.
		/// </summary>
		protected IEnumerable<FieldInfo> GetFields()
		{
			for (Type type = _owner.GetType(); type != null && type != typeof(object); type = type.BaseType)
			{
				foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (!typeof(Delegate).IsAssignableFrom(field.FieldType) && !typeof(EditableObjectHelper).IsAssignableFrom(field.FieldType) && !field.IsInitOnly)
						yield return field;
				}
			}
		}
	}
}
