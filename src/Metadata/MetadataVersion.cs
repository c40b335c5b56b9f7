using System;
using System.Collections;
using System.Collections.Generic;
using BrariVan.Utility.Common;

namespace BrariVan.Core.BOM.Metadata
{

	/// <summary>
	/// Business Object Model class that represents a MetadataVersion.
	/// </summary>
	[Serializable]
	[GenerateDAO(false)]
	public class MetadataVersion : IBOMObjectWithId
	{
		#region Fields

		/// <summary>
		/// Assigned only from outside this class; no constructor or setter here writes it, so a new
		/// instance reports an id of zero.
		/// </summary>
		private int _id;
		private int _version;

		#endregion

		/// <summary>
		/// Creates a new empty <see cref="MetadataVersion"/> instance.
		/// </summary>
		public MetadataVersion()
		{
		}


		/// <summary>
		/// Only the version number is set; the id stays zero until some other code assigns it.
		/// </summary>
		public MetadataVersion(int versionNumber)
		{
			_version = versionNumber;
		}


		#region Properties
		/// <summary>
		/// Gets id for MetadataVersion.
		/// </summary>
		public int Id
		{
			get { return _id; }
		}

		/// <summary>
		/// Read-only, so a version number can be given only through the constructor.
		/// </summary>
		public int Version
		{
			get { return _version; }
		}

		#endregion

		#region Methods
		/// <summary>
		/// Returns a System.String that represents the current MetadataVersion.
		/// </summary>
		/// <returns>A System.String that represents the current MetadataVersion.</returns>
		public override string ToString()
		{
			// Built from the version number, not the id, so two rows with the same version print
			// alike.
			return "MetadataVersion:" + _version;
		}
		#endregion
	}

	/// <summary>
	/// A collection that stores <see cref="MetadataVersion"/> objects.
	/// </summary>
	[Serializable]
	public class MetadataVersionCollection : BindingCollection<MetadataVersion>
	{
		/// <summary>
		/// Creates a new empty <b>MetadataVersionCollection</b> instance.
		/// </summary>		
		public MetadataVersionCollection()
		{
		}

		/// <summary>
		/// Creates a new <b>MetadataVersionCollection</b> instance with an ArrayList containing the given list of objects.
		/// </summary>
		/// <param name="l">A list of a objects defined in the <see cref="BrariVan.Core.BOM.Metadata">BrariVan.Core.BOM.Metadata</see>
		///		namespace.</param>
		public MetadataVersionCollection(IList l) : base(new BaseMetadataVersionCollection(l))
		{
		}

		/// <summary>
		/// Creates a new <b>MetadataVersionCollection</b> instance with an ArrayList containing the given list of objects
		/// and restricting the ArrayList's capacity to the maximum initial capacity specified.
		/// </summary>
		/// <param name="l">A list of a objects defined in the <see cref="BrariVan.Core.BOM.Metadata">BrariVan.Core.BOM.Metadata</see>
		///		namespace.</param>
		/// <param name="maxCapacity">The maximum initial capacity allowed for the backing ArrayList.</param>
		public MetadataVersionCollection( System.Collections.IList l, int maxCapacity) : base(new BaseMetadataVersionCollection(l, maxCapacity))
		{
		}

		/// <summary>
		/// Creates a new <b>MetadataVersionCollection</b> instance with an ArrayList containing the given list of objects
		/// and sets the collection as the list of a given objects target field.
		/// </summary>
		/// <param name="l">A list of a objects defined in the <see cref="BrariVan.Core.BOM.Metadata">BrariVan.Core.BOM.Metadata</see>
		///		namespace.</param>
		/// <param name="source">The source object from which the target list will be set.</param>
		/// <param name="targetFieldName">The name of the list field to be set with this collection in the target object.</param>
		/// <remarks>For example, suppose you have a collection of MetadataVersion objects and these MetadataVersion objects have a
		/// a parent TestBOM, in which a collection of MetadataVersion objects is stored. You could create a
		/// <b>MetadataVersionCollection</b> that stores existing MetadataVersion objects for a given TestBOM like so: <br>
		/// <b>MetadataVersionCollection</b> list = new <b>MetadataVersionCollection</b>(TestBOMObj.MetadataVersions,
		///		<i>TestBOMObj</i>, "TestBOMObj")</c>
		/// </remarks>
		public MetadataVersionCollection(System.Collections.IList l, object source, string targetFieldName) : base(new BaseMetadataVersionCollection(l, source, targetFieldName))
		{
		}

	}

	/// <summary>
	/// A collection that stores <see cref="MetadataVersion"/> objects.
	/// </summary>
	[Serializable]
	internal class BaseMetadataVersionCollection : BOMCollection<MetadataVersion>
	{
		/// <summary>
		/// Creates a new empty <b>MetadataVersionCollection</b> instance.
		/// </summary>		
		internal BaseMetadataVersionCollection()
		{
		}

		/// <summary>
		/// Creates a new <b>MetadataVersionCollection</b> instance with an ArrayList containing the given list of objects.
		/// </summary>
		/// <param name="l">A list of a objects defined in the <see cref="BrariVan.Core.BOM.Metadata">BrariVan.Core.BOM.Metadata</see>
		///		namespace.</param>
		internal BaseMetadataVersionCollection(IList l) : base(l)
		{
		}

		/// <summary>
		/// Creates a new <b>MetadataVersionCollection</b> instance with an ArrayList containing the given list of objects
		/// and restricting the ArrayList's capacity to the maximum initial capacity specified.
		/// </summary>
		/// <param name="l">A list of a objects defined in the <see cref="BrariVan.Core.BOM.Metadata">BrariVan.Core.BOM.Metadata</see>
		///		namespace.</param>
		/// <param name="maxCapacity">The maximum initial capacity allowed for the backing ArrayList.</param>
		internal BaseMetadataVersionCollection( System.Collections.IList l, int maxCapacity) : base(l, maxCapacity)
		{
		}

		/// <summary>
		/// Creates a new <b>MetadataVersionCollection</b> instance with an ArrayList containing the given list of objects
		/// and sets the collection as the list of a given objects target field.
		/// </summary>
		/// <param name="l">A list of a objects defined in the <see cref="BrariVan.Core.BOM.Metadata">BrariVan.Core.BOM.Metadata</see>
		///		namespace.</param>
		/// <param name="source">The source object from which the target list will be set.</param>
		/// <param name="targetFieldName">The name of the list field to be set with this collection in the target object.</param>
		/// <remarks>For example, suppose you have a collection of MetadataVersion objects and these MetadataVersion objects have a
		/// a parent TestBOM, in which a collection of MetadataVersion objects is stored. You could create a
		/// <b>MetadataVersionCollection</b> that stores existing MetadataVersion objects for a given TestBOM like so: <br>
		/// <b>MetadataVersionCollection</b> list = new <b>MetadataVersionCollection</b>(TestBOMObj.MetadataVersions,
		///		<i>TestBOMObj</i>, "TestBOMObj")</c>
		/// </remarks>
		internal BaseMetadataVersionCollection(System.Collections.IList l, object source, string targetFieldName) : base(l, source, targetFieldName)
		{
		}

	}
}
