using System;
using System.Collections;

namespace BrariVan.Core.BOM.Metadata {
	/// <summary>
	/// 	A business object collection which represents the Metadata object.
	/// </summary>
	/// <remarks>
	/// 	<para>
	///         The <see cref="MetadataCollection" /> class is used to provide a strongly typed 
	///         collection of <see cref="Metadata" /> objects.  Since the 
	///         <see cref="MetadataCollection" /> class inherits from 
	///         <see cref="BindingCollection{T}" />
	///         working with <see cref="Metadata" /> objects is as simple 
	///         as working with the corresponding collection class, 
	///         <see cref="MetadataCollection" />.
	/// 	</para>
	/// 	<para>   
	///         The <see cref="MetadataCollection" /> was generated based on the following default policies.
	/// 	</para>
	/// 	<para>
	///         The <see cref="BrariVan.Framework.CodeGenerator.WindowCodeLibrary.GenerateCodeToFile(String, String, String)" /> 
	///         method generates the classes using <see cref="BusinessObjectDAOGenerator" /> module class which implements 
	///         <see cref="BusinessObjectDAOGenerator" />.  It in turn uses the read only <c>GenerationPolicies</c> object in 
	///         the <see cref="BrariVan.Framework.CodeGenerator.WindowCodeLibrary.WindowCodeGenerator" /> 
	///         class to build business classes and their data access objects.
	/// 	</para>
	/// 	<para>
	///         Note: technically this is not instantiating any business objects.  Instead, it is generating C# source code that 
	///         <i>will</i> instantiate business objects and their corresponding data access objects (DAO) too.  To find the DAO for 
	///         the <see cref="Metadata" />, look at the <c>MetadataDao</c> in 
	///         <c><project> \WindowBusinessObjectsDAO \Metadata.cs</c>.
	/// 	</para>
	///     If any of the defaults do not satisfy your needs adjust the settings in the Generation Policies object
	///     and regenerate the object.
	/// </remarks>
	/// <seealso cref="Metadata"/>
	[Serializable()]
	public class MetadataCollection : BindingCollection<Metadata> {
		public MetadataCollection() : base() {
		}

		/// <summary>
		/// Each typed constructor wraps the given list in a BaseMetadataCollection that carries the
		/// matching capacity or owner settings.
		/// </summary>
		public MetadataCollection(IList l)	 : 	base(new BaseMetadataCollection(l)) {
		}

		public MetadataCollection(IList l, int maxCapacity) : base(new BaseMetadataCollection(l, maxCapacity)) {
		}

		public MetadataCollection(IList l, object source, string targetFieldName) : base( new BaseMetadataCollection(l, source, targetFieldName)) {
		}
	}

	/// <summary>
	/// This internal adapter only forwards constructor arguments to BOMCollection. All behaviour
	/// lives in that base class.
	/// </summary>
	[Serializable()]
	internal class BaseMetadataCollection : BOMCollection<Metadata> {
		internal BaseMetadataCollection() : base() {
		}

		internal BaseMetadataCollection(IList l) : base(l) {
		}

		internal BaseMetadataCollection(IList l, int maxCapacity) : base(l, maxCapacity) {
		}

		internal BaseMetadataCollection(IList l, object source, string targetFieldName) : base(l, source, targetFieldName) {
		}
	}

}
