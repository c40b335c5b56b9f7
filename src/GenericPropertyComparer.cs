using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Reflection;

namespace BrariVan.Core.BOM {
	/// <summary>
	/// Class used to sort objects in a generic collection on any given property within the object.
	/// </summary>
	/// <typeparam name="T">The type of objects in the collection to sort</typeparam>
	public class GenericPropertyComparer<T> : IComparer<T> {
		#region Member Variables
		/// <summary>
		/// The PropertyDescriptor that should be used when sorting the objects
		/// </summary>
		protected PropertyDescriptor _property;
		/// <summary>
		/// The ListSortDirection that defines which direction the sort is going
		/// </summary>
		protected ListSortDirection _direction;
		#endregion // Member Variables

		#region Constructors and Destructors
		/// <summary>
		/// Default constructor for this class.
		/// </summary>
		/// <param name="property">The PropertyDescriptor that should be used when
		/// sorting the objects</param>
		/// <param name="direction">The ListSortDirection that defines which direction the
		/// sort is going</param>
		public GenericPropertyComparer(PropertyDescriptor property, ListSortDirection direction) {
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
		public virtual int Compare(T xWord, T yWord) {
			// The property is looked up by name on each element's runtime type, on every call, so
			// each comparison costs two reflection lookups.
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
		public bool Equals(T xWord, T yWord) {
			// Uses T's own Equals. For the business objects here, that usually means comparing Id.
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
		public int GetHashCode(T obj) {
			// An element that is null throws here.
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
			// Nulls sort first in ascending order and last in descending order, because descending
			// negates this result.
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

			// IComparable.CompareTo receives the other value untyped. Mixed types can throw
			// ArgumentException.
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
		private object GetPropertyValue(T value, string property) {
			// If no public property has this name, GetProperty returns null and the next line
			// throws NullReferenceException.
			PropertyInfo info = value.GetType().GetProperty(property);

			return info.GetValue(value, null);
		}
		#endregion
		#endregion // IComparer Implementation
	}
}
