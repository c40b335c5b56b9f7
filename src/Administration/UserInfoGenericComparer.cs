using System.ComponentModel;

namespace BrariVan.Core.BOM.Administration {
	/// <summary>
	/// Class used to sort objects in a generic collection on any given property within the UserInfo
	/// by extending the GenericPropertyComparer class.
	/// </summary>
	internal class UserInfoGenericComparer : GenericPropertyComparer<UserInfo> {
		#region Member Variables
		/// <summary>
		/// Holds the fixed-property logic shared with UserInfoComparer, so both sort paths order
		/// users the same way.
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
		public UserInfoGenericComparer(PropertyDescriptor property, ListSortDirection direction)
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
		public override int Compare(UserInfo xObject, UserInfo yObject) {
			// Skips the base class's reflection and uses the switch over known UserInfo
			// properties.
			return _helper.Compare(xObject, yObject);
		}
		#endregion // Compare Method
		#endregion // Overrides
	}
}
