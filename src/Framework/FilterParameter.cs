using System;
using System.ComponentModel;
using BrariVan.Utility.Common;

namespace BrariVan.Utility.Filter
{
	/// <summary>
	/// One condition of a filter: the named property of an object must hold the given value.
	/// </summary>
	[Serializable]
	public class FilterParameter
	{
		private readonly string _propertyName;
		private readonly object _value;

		public FilterParameter(string propertyName, object value)
		{
			_propertyName = propertyName;
			_value = value;
		}

		/// <summary>
		/// Whether the object passes: false if it has no property of that name.
		/// </summary>
		public bool Eval(object obj)
		{
			PropertyDescriptor property = TypeDescriptor.GetProperties(obj).Find(_propertyName, true);
			return property != null && ValueUtility.AreValuesEqual(property.GetValue(obj), _value);
		}
	}
}
