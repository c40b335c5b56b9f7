/*
 * Declares an internal, serializable collection of FileAttachment objects over
 * BOMCollection<FileAttachment>; it adds no members, and its four constructors pass their
 * arguments unchanged to the base.
 */
namespace BrariVan.Core.BOM
{
	#region Using Directives
	using System;
	using System.Diagnostics.CodeAnalysis;

	using BrariVan.Framework.ErrorHandling;
	using BrariVan.Core.FileStorage;

	using NHibernate;
	using NHibernate.Criterion;
	#endregion

	/// <summary>
	/// Summary description for BaseFileAttachmentCollection.
	/// </summary>
	[Serializable]
	internal class BaseFileAttachmentCollection : BOMCollection<FileAttachment>
	{
		#region Constructors
		internal BaseFileAttachmentCollection() : base()
		{
		}

		internal BaseFileAttachmentCollection(System.Collections.IList l) : base(l)
		{
		}

		/// <summary>
		/// The capacity is passed through as given; this class enforces no bound of its own on it.
		/// </summary>
		internal BaseFileAttachmentCollection(System.Collections.IList l, int maxCapacity) : base(l, maxCapacity)
		{
		}

		internal BaseFileAttachmentCollection(System.Collections.IList l, object source, string targetFieldName) : base(l, source, targetFieldName)
		{}
		#endregion
	}
}
