using System;
using System.Collections;
using System.Reflection;

namespace BrariVan.Utility.Common
{
	/// <summary>
	/// The editable object helper of a wrapper class: it keeps the owner's values from the start,
	/// and tells which of them have been modified since.
	/// </summary>
	[Serializable]
	public class WrapperClassEditableObjectHelper : EditableObjectHelper
	{
		public WrapperClassEditableObjectHelper(object owner) : base(owner)
		{
			BeginEdit();
		}

		/// <summary>
		/// The modified values by shortened field name, which is the property's name: an
		/// auto-property's backing field by that name, another field without its leading
		/// underscore and with a capital first letter; empty if none.
		/// </summary>
		public Hashtable GetModifiedValues()
		{
			Hashtable current = ReadFieldValues();
			Hashtable modified = new Hashtable();
			foreach (DictionaryEntry entry in current)
			{
				if (!ValueUtility.AreValuesEqual(OriginalValues[entry.Key], entry.Value))
					modified[ShortenName((string)entry.Key)] = entry.Value;
			}
			return modified;
		}

		private static string ShortenName(string fieldName)
		{
			if (fieldName.StartsWith("<"))
				return fieldName.Substring(1, fieldName.IndexOf('>') - 1);
			string name = fieldName.TrimStart('_');
			return name.Length == 0 ? fieldName : char.ToUpperInvariant(name[0]) + name.Substring(1);
		}
	}
}
