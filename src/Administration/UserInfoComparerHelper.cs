using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;

namespace BrariVan.Core.BOM.Administration {
	#region UserInfoComparerHelper
	/// <summary>
	/// Compares UserInfo objects by a fixed set of property names, without reflection.
	/// </summary>
	internal class UserInfoComparerHelper {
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
		public UserInfoComparerHelper(PropertyDescriptor property, ListSortDirection direction) {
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
		public int Compare(UserInfo xInfo, UserInfo yInfo) {
			// Nulls sort first in ascending order and last in descending order, because the result
			// is negated later.
			if (xInfo == null && yInfo == null) {
				return 0;
			}
			else if (xInfo == null) {
				return -1;
			}
			else if (yInfo == null) {
				return 1;
			}

			int result = 0;

			// The match is case-sensitive. Any name not listed falls back to FullName.
			switch (_property.Name) {
				case "FullName":
					// string.Compare is culture-aware, and a null string sorts before any other
					// string.
					result = string.Compare(xInfo.FullName, yInfo.FullName);
					break;
				case "Id":
					int xId = xInfo.Id;
					int yId = yInfo.Id;

					// Explicit comparison avoids subtraction. For example, int.MinValue - 1 would
					// overflow and give the wrong sign.
					if (xId == yId) {
						result = 0;
					}
					else {
						result = (xId > yId ? 1 : -1);
					}
					break;
				case "NameAndId":
					result = string.Compare(xInfo.NameAndId, yInfo.NameAndId);
					break;
				case "NameAndPhone":
					result = string.Compare(xInfo.NameAndPhone, yInfo.NameAndPhone);
					break;
				case "EmployeeId":
					result = string.Compare(xInfo.EmployeeId, yInfo.EmployeeId);
					break;
				default:
					result = string.Compare(xInfo.FullName, yInfo.FullName);
					break;
			}

			// sort alphabetically
			if (_direction == ListSortDirection.Ascending) {
				return result;
			}

			// Descending is the ascending result with its sign flipped.
			return -result;
		}
		#endregion // Compare Method
		#endregion // IComparer Implementation
	}
	#endregion // UserInfoComparerHelper
}
