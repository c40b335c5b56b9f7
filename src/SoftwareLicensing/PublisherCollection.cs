using System;
using System.Collections;
using System.Collections.Generic;

namespace BrariVan.Core.BOM.SoftwareLicensing
{
	/// <summary>
	/// Use this class to represent collection of Publisher objects. 
	/// <seealso cref="Publisher"  />
	/// <seealso cref="BindingCollection{Publisher}"  /> 
	/// </summary>
	[Serializable]
	public class PublisherCollection : BindingCollection<Publisher>
	{
		/// <summary>
		/// Initializes a new PublisherCollection.
		/// </summary>
		public PublisherCollection() { }
		/// <summary>
		/// Initializes a new PublisherCollection with the Publishers in the specified list.
		/// </summary>
		public PublisherCollection(IList l) : base(new BasePublisherCollection(l)) { }
		/// <summary>
		/// Initializes a new instance of the class with the Publishers in the specified list and a maximum capacity for the collection.
		/// </summary>
		public PublisherCollection(IList l, int maxCapacity) : base(new BasePublisherCollection(l, maxCapacity)) { }
		/// <summary>
		/// Initializes a new PublisherCollection with the Publishers in the specified list. 
		/// Objects stored in the new collection will be tied to the specified source object.  
		/// The targetFieldName property can be used to specify which field in the collection the source is tied to (such as, Products, Products.Count, Accumulators[TestId], etc).
		/// </summary>
		public PublisherCollection(IList l, object source, string targetFieldName) : base(new BasePublisherCollection(l, source, targetFieldName)) { }
	}

	/// <summary>
	/// Use this class as a hook to access features of Publisher that we haven't bothered to hook up
	/// in the normal PublisherCollection object.  
	/// 
	/// It is best to use the methods and properties in PublisherCollection whenever possible 
	/// so you don't have to know so much about what's going on behind the scenes.  We try to make 
	/// BindingCollection feel just like any other collection so people don't feel the need to use
	/// these advanced features.
	/// </summary>
	[Serializable]
	internal class BasePublisherCollection : BOMCollection<Publisher>
	{
		/// <summary>
		/// Passes nothing to the base, so the collection starts empty and is tied to no source
		/// object.
		/// </summary>
		internal BasePublisherCollection() { }
		/// <summary>
		/// The items of the given list become the initial contents of the collection.
		/// </summary>
		internal BasePublisherCollection(IList l) : base(l) { }
		/// <summary>
		/// The maximum capacity is passed to the base unchanged; how it is enforced is decided
		/// there.
		/// </summary>
		internal BasePublisherCollection(IList l, int maxCapacity) : base(l, maxCapacity) { }
		/// <summary>
		/// Ties stored objects to the source object through the named target field.
		/// </summary>
		internal BasePublisherCollection(IList l, object source, string targetFieldName) : base(l, source, targetFieldName) { }
	}
}
