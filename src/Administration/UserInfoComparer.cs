using System.Collections;
using System.ComponentModel;

namespace BrariVan.Core.BOM.Administration {
	/// <summary>
	/// Class used to sort objects in an ArrayList on any given property within the UserInfo
	/// by extending the PropertyComparer class.
	/// </summary>
	internal class UserInfoComparer : PropertyComparer {
		#region Member Variables
		/// <summary>
		/// Shares its ordering logic with UserInfoGenericComparer.
		/// </summary>
		UserInfoComparerHelper _helper;
		#endregion // Member Variables

		#region Constructors and Destructors
		/// <summary>
		/// Default constructor for this class.
		/// </summary>
		/// <param name="property">The PropertyDescriptor that should be used when
		/// sorting the objects</param>
		/// <param name="direction">The ListSortDirection that defines which direction the
		/// sort is going</param>
		public UserInfoComparer(PropertyDescriptor property, ListSortDirection direction)
			: base(property, direction) {
			_helper = new UserInfoComparerHelper(property, direction);
		}
		#endregion // Constructors and Destructors

		#region Overrides
		#region Compare Method
		/// <summary>
		/// Compares two objects and returns whether one is less than, greater than, or equal
		/// to the other.
		/// </summary>
		/// <returns>
		/// Returns a negative number if xWord is smaller than yWord, a positive number if
		/// xWord is greater than yWord. If both are equal then it will return zero.
		/// </returns>
		public override int Compare(object xObject, object yObject) {
			// The "as" casts turn elements that are not UserInfo into null, so they sort like
			// nulls instead of throwing.
			return _helper.Compare(xObject as UserInfo, yObject as UserInfo);
		}
		#endregion // Compare Method
		#endregion // Overrides
	}
}
