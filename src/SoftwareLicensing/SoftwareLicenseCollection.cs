using System;
using System.Collections;
using System.Collections.Generic;

namespace BrariVan.Core.BOM.SoftwareLicensing
{
	/// <summary>
	/// Use this class to represent collection of SoftwareLicense objects. 
	/// <seealso cref="SoftwareLicense"  />
	/// <seealso cref="BindingCollection{SoftwareLicense}"  /> 
	/// </summary>
	[Serializable]
	public class SoftwareLicenseCollection : BindingCollection<SoftwareLicense>
	{
		/// <summary>
		/// Initializes a new SoftwareLicenseCollection.
		/// </summary>
		public SoftwareLicenseCollection() { }
		/// <summary>
		/// Initializes a new SoftwareLicenseCollection with the SoftwareLicenses in the specified list.
		/// </summary>
		public SoftwareLicenseCollection(IList l) : base(new BaseSoftwareLicenseCollection(l)) { }
		/// <summary>
		/// Initializes a new instance of the class with the SoftwareLicenses in the specified list and a maximum capacity for the collection.
		/// </summary>
		public SoftwareLicenseCollection(IList l, int maxCapacity) : base(new BaseSoftwareLicenseCollection(l, maxCapacity)) { }
		/// <summary>
		/// Initializes a new SoftwareLicenseCollection with the SoftwareLicenses in the specified list. 
		/// Objects stored in the new collection will be tied to the specified source object.  
		/// The targetFieldName property can be used to specify which field in the collection the source is tied to (such as, Products, Products.Count, Accumulators[TestId], etc).
		/// </summary>
		public SoftwareLicenseCollection(IList l, object source, string targetFieldName) : base(new BaseSoftwareLicenseCollection(l, source, targetFieldName)) { }
	}

	/// <summary>
	/// Use this class as a hook to access features of SoftwareLicense that we haven't bothered to hook up
	/// in the normal SoftwareLicenseCollection object.  
	/// 
	/// It is best to use the methods and properties in SoftwareLicenseCollection whenever possible 
	/// so you don't have to know so much about what's going on behind the scenes.  We try to make 
	/// BindingCollection feel just like any other collection so people don't feel the need to use
	/// these advanced features.
	/// </summary>
	[Serializable]
	internal class BaseSoftwareLicenseCollection : BOMCollection<SoftwareLicense>
	{
		/// <summary>
		/// Passes nothing to the base, so the collection starts empty and is tied to no source
		/// object.
		/// </summary>
		internal BaseSoftwareLicenseCollection() { }
		/// <summary>
		/// The items of the given list become the initial contents of the collection.
		/// </summary>
		internal BaseSoftwareLicenseCollection(IList l) : base(l) { }
		/// <summary>
		/// The maximum capacity is passed to the base unchanged; how it is enforced is decided
		/// there.
		/// </summary>
		internal BaseSoftwareLicenseCollection(IList l, int maxCapacity) : base(l, maxCapacity) { }
		/// <summary>
		/// Ties stored objects to the source object through the named target field, such as
		/// Products or Products.Count.
		/// </summary>
		internal BaseSoftwareLicenseCollection(IList l, object source, string targetFieldName) : base(l, source, targetFieldName) { }
	}
}
