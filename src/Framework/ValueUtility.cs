using System;

namespace BrariVan.Utility.Common
{
	/// <summary>
	/// Value comparisons and argument checks used by the business objects.
	/// </summary>
	public static class ValueUtility
	{
		/// <summary>
		/// Compares two values of possibly different types: a value against its nullable form, an
		/// enum against its number, or numbers of different widths (floating ones as doubles).
		/// </summary>
		public static bool AreValuesEqual(object value1, object value2)
		{
			if (value1 == null || value2 == null)
				return value1 == null && value2 == null;
			if (value1.Equals(value2))
				return true;
			if (value1 is Enum && value2 is Enum)
				return false;
			if (IsNumber(value1) && IsNumber(value2))
			{
				if (value1 is double || value1 is float || value2 is double || value2 is float)
					return Convert.ToDouble(value1) == Convert.ToDouble(value2);
				return Convert.ToDecimal(value1) == Convert.ToDecimal(value2);
			}
			return false;
		}

		private static bool IsNumber(object value)
		{
			switch (Type.GetTypeCode(value.GetType()))
			{
				case TypeCode.SByte: case TypeCode.Byte: case TypeCode.Int16: case TypeCode.UInt16:
				case TypeCode.Int32: case TypeCode.UInt32: case TypeCode.Int64: case TypeCode.UInt64:
				case TypeCode.Single: case TypeCode.Double: case TypeCode.Decimal:
					return true;
				default:
					return false;
			}
		}

		public static bool IsEmptyOrNullString(string value)
		{
			return string.IsNullOrEmpty(value);
		}

		public static bool IsNotEmptyOrNullString(this string value)
		{
			return !string.IsNullOrEmpty(value);
		}

		public static void AssertNotNullObject(string name, object value)
		{
			if (value == null)
				throw new ArgumentNullException(name);
		}

		public static void AssertNotEmptyOrNullString(string name, string value)
		{
			if (value == null)
				throw new ArgumentNullException(name);
			if (value.Length == 0)
				throw new ArgumentException("The value may not be empty.", name);
		}
	}
}
