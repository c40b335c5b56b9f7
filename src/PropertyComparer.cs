using System;
using System.Collections;
using System.ComponentModel;
using System.Reflection;

namespace BrariVan.Core.BOM {
	/// <summary>
	/// Class used to sort objects in a list on any given property within the object.
	/// </summary>
	public class PropertyComparer : IComparer {
		#region Member Variables
		/// <summary>
		/// The PropertyDescriptor that should be used when sorting the objects
		/// </summary>
		private PropertyDescriptor _property;
		/// <summary>
		/// The ListSortDirection that defines which direction the sort is going
		/// </summary>
		private ListSortDirection _direction;
		#endregion // Member Variables

		#region Constructors and Destructors
		/// <summary>
		/// Default constructor for this class.
		/// </summary>
		/// <param name="property">The PropertyDescriptor that should be used when
		/// sorting the objects</param>
		/// <param name="direction">The ListSortDirection that defines which direction the
		/// sort is going</param>
		public PropertyComparer(PropertyDescriptor property, ListSortDirection direction) {
			_property = property;
			_direction = direction;
		}
		#endregion // Constructors and Destructors

		#region IComparer Implementation
		#region Compare Method
		/// <summary>
		/// Compares two objects and returns whether one is less than, greater than, or equal
		/// to the other.
		/// </summary>
		/// <returns>
		/// Returns a negative number if xWord is smaller than yWord, a positive number if
		/// xWord is greater than yWord. If both are equal then it will return zero.
		/// </returns>
		public virtual int Compare(object xWord, object yWord) {
			// The property is resolved by name on each element's runtime type, on every call.
			object xValue = GetPropertyValue(xWord, _property.Name);
			object yValue = GetPropertyValue(yWord, _property.Name);

			// sort alphabetically
			if (_direction == ListSortDirection.Ascending) {
				return CompareAscending(xValue, yValue);
			}

			return CompareDescending(xValue, yValue);
		}
		#endregion // Compare Method

		#region Equals Method
		/// <summary>
		/// Compares the two objects to see if they are the same object instance.<br/>
		/// <b>Pre-Conditions: </b>None
		/// <b>Post-Conditions: </b>None
		/// </summary>
		/// <param name="xWord">The first object to compare</param>
		/// <param name="yWord">The second object to compare</param>
		/// <returns>True if the two objects are the same object instance, false otherwise.</returns>
		public bool Equals(object xWord, object yWord) {
			// A null first argument throws here.
			return xWord.Equals(yWord);
		}
		#endregion // Equals Method

		#region GetHashCode Method
		/// <summary>
		/// Returns the hash code for this object.<br/>
		/// <b>Pre-Conditions: </b>None
		/// <b>Post-Conditions: </b>None
		/// </summary>
		/// <param name="obj">The object to get the hash code from</param>
		/// <returns>The hash code for this object.</returns>
		public int GetHashCode(object obj) {
			return obj.GetHashCode();
		}
		#endregion // GetHashCode Method

		#region CompareAscending Method
		/// <summary>
		/// Method used to sort the objects in an ascending manner, in other words A to Z.
		/// </summary>
		/// <param name="xValue">The first value to compare</param>
		/// <param name="yValue">The second value to compare</param>
		/// <returns>
		/// Returns a negative number if xWord."property" is smaller than yWord."property", a positive number if
		/// xWord."property" is greater than yWord."property". If both are equal then it will return zero.
		/// </returns>
		private int CompareAscending(object xValue, object yValue) {
			// Nulls sort first in ascending order and last in descending order.
			if (xValue == null && yValue == null) {
				return 0;
			}
			else if (xValue == null) {
				return -1;
			} 
			else if (yValue == null) {
				return 1;
			}

			int result = 0;

			// CompareTo gets the other value untyped, so mixed types can throw ArgumentException.
			if (xValue is IComparable) {
				// if the object implements IComparable, let the object take care of the sorting
				result = ((IComparable)xValue).CompareTo(yValue);
			}
			else if (xValue.Equals(yValue)) {
				// if both objects are the same then they are equal
				result = 0;
			}
			else {
				// if they aren't equal compare their string representation
				result = xValue.ToString().CompareTo(yValue.ToString());
			}

			return result;
		}
		#endregion // CompareAscending Method

		#region CompareDescending Method
		/// <summary>
		/// Method used to sort the objects in a descending manner, in other words Z to A.
		/// </summary>
		/// <param name="xValue">The first value to compare</param>
		/// <param name="yValue">The second value to compare</param>
		/// <returns>
		/// Returns a negative number if xWord."property" is smaller than yWord."property", a positive number if
		/// xWord."property" is greater than yWord."property". If both are equal then it will return zero.
		/// </returns>
		private int CompareDescending(object xValue, object yValue) {
			// Negates the ascending result. For example, 3 versus 5 gives -1 ascending and 1
			// descending.
			return CompareAscending(xValue, yValue) * -1;
		}
		#endregion // CompareDescending

		#region GetPropertyValue
		/// <summary>
		/// Gets the value of a property within an object.
		/// </summary>
		/// <param name="value">The value to get the property from.</param>
		/// <param name="property">The name of the property to get.</param>
		/// <returns>The value of the property from the valid.</returns>
		private object GetPropertyValue(object value, string property) {
			// If no public property has this name, GetProperty returns null and the next line
			// throws.
			PropertyInfo info = value.GetType().GetProperty(property);

			return info.GetValue(value, null);
		}
		#endregion
		#endregion // IComparer Implementation
	}
}
