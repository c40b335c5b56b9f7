using System.ComponentModel ;

namespace BrariVan.Core.BOM
{
	/// <summary>
	/// Provides a mechanisms for controlling the sort states of a BOM collection object.
	/// </summary>
	public interface ISortableCollection
	{
		#region Public Members

		#region Public Properties

		/// <summary>
		/// Gets a value indicating whether the BOM collection object can sort.
		/// </summary>
		bool SupportsSorting { get; }

		/// <summary>
		/// Gets or sets a value indicating whether or not the BOM collection object is sorted.
		/// </summary>
		bool IsSorted { get; set; }

		#endregion

		#region Public Methods

		/// <summary>
		/// Sorts the underlying BOM collection using the specified property descriptor in the specified direction.
		/// </summary>
		/// <param name="property">A System.ComponentModel.PropertyDescriptor that specifies the property to sort by.</param>
		/// <param name="direction">One of the System.ComponentModel.ListSortDirection values.</param>
		void ApplySort( PropertyDescriptor property, ListSortDirection direction ) ;

		/// <summary>
		/// Sorts the underlying BOM collection using the specified property name in the specified direction.
		/// </summary>
		/// <param name="propertyName">A <i>string</i> that specifies the name of the BOM collection property to sort by.</param>
		/// <param name="direction">One of the System.ComponentModel.ListSortDirection values.</param>
		void ApplySort( string propertyName, ListSortDirection direction ) ;

		/// <summary>
		/// Removes any sort applied to the BOM collection.
		/// </summary>
		void RemoveSort() ;

		#endregion

		#endregion
	}
}
