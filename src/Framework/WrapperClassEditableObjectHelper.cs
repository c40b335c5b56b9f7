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
		/// The modified values by shortened field name (an auto-property's backing field by the
		/// property's name, another field without its leading underscore); empty if none.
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
			return fieldName.TrimStart('_');
		}
	}
}
