using System;
using System.Collections;
using System.Collections.Generic;
using BrariVan.Utility.Common;

namespace BrariVan.Core.BOM.Notification
{
	/// <summary>
	/// A collection that stores <see cref="ContentElementInfo"/> objects.
	/// </summary>
	[Serializable]
	public class ContentElementInfoCollection : BindingCollection<ContentElementInfo>
	{
		/// <summary>
		/// Creates a new empty <b>ContentElementInfoCollection</b> instance.
		/// </summary>		
		public ContentElementInfoCollection()
		{
		}

		/// <summary>
		/// Creates a new <b>ContentElementInfoCollection</b> instance with an ArrayList containing the given list of objects.
		/// </summary>
		/// <param name="l">A list of a objects defined in the <see cref="BrariVan.Core.BOM.Notification">BrariVan.Core.BOM.Notification</see>
		///		namespace.</param>
		public ContentElementInfoCollection(System.Collections.IList l) : base(new BaseContentElementInfoCollection(l))
		{
		}

		/// <summary>
		/// Creates a new <b>ContentElementInfoCollection</b> instance with an ArrayList containing the given list of objects
		/// and restricting the ArrayList's capacity to the maximum initial capacity specified.
		/// </summary>
		/// <param name="l">A list of a objects defined in the <see cref="BrariVan.Core.BOM.Notification">BrariVan.Core.BOM.Notification</see>
		///		namespace.</param>
		/// <param name="maxCapacity">The maximum initial capacity allowed for the backing ArrayList.</param>
		public ContentElementInfoCollection(System.Collections.IList l, int maxCapacity) : base(new BaseContentElementInfoCollection(l, maxCapacity))
		{
		}

		/// <summary>
		/// Creates a new <b>ContentElementInfoCollection</b> instance with an ArrayList containing the given list of objects
		/// and sets the collection as the list of a given objects target field.
		/// </summary>
		/// <param name="l">A list of a objects defined in the <see cref="BrariVan.Core.BOM.Notification">BrariVan.Core.BOM.Notification</see>
		///		namespace.</param>
		/// <param name="source">The source object from which the target list will be set.</param>
		/// <param name="targetFieldName">The name of the list field to be set with this collection in the target object.</param>
		/// <remarks>For example, suppose you have a collection of ContentElementInfo objects and these ContentElementInfo objects have a
		/// a parent Notification, in which a collection of ContentElementInfo objects is stored. You could create a
		/// <b>ContentElementInfoCollection</b> that stores existing ContentElementInfo objects for a given Notification like so: <br>
		/// <b>ContentElementInfoCollection</b> list = new <b>ContentElementInfoCollection</b>(NotificationObj.ContentElementInfos,
		///		<i>NotificationObj</i>, "NotificationObj")</c>
		/// </remarks>
		public ContentElementInfoCollection(System.Collections.IList l, object source, string targetFieldName) : base(new BaseContentElementInfoCollection(l, source, targetFieldName))
		{
		}

		/// <summary>
		/// Finds the first element that has the given id.
		/// </summary>
		/// <param name="id">The id of item to be found.</param>
		/// <returns>The element.</returns>
		public ContentElementInfo FindContentElementInfo(int id)
		{

			// Linear scan in list order; with duplicate ids the earliest one wins.
			foreach (ContentElementInfo element in this)
			{
				// Only the id decides a match, the same test Equals uses.
				if (element.Id == id)
				{
					return element;
				}
			}
//			no corresponding element is found.
			return null;
		}

		/// <summary>
		/// Finds the first element that has the given name.
		/// </summary>
		/// <param name="name">The name of item to be found.</param>
		/// <returns>The element.</returns>
		public ContentElementInfo FindContentElementInfoByName(string name)
		{

			foreach (ContentElementInfo element in this)
			{
				// Ordinal, case-sensitive string equality; a null name matches only an element
				// whose name is null.
				if (element.Name == name)
				{
					return element;
				}
			}
//			no corresponding element is found.
			return null;
		}
	}

	/// <summary>
	/// A collection that stores <see cref="ContentElementInfo"/> objects.
	/// </summary>
	[Serializable]
	internal class BaseContentElementInfoCollection : BOMCollection<ContentElementInfo>
	{
		/// <summary>
		/// Creates a new empty <b>ContentElementInfoCollection</b> instance.
		/// </summary>		
		internal BaseContentElementInfoCollection()
		{
		}

		/// <summary>
		/// Creates a new <b>ContentElementInfoCollection</b> instance with an ArrayList containing the given list of objects.
		/// </summary>
		/// <param name="l">A list of a objects defined in the <see cref="BrariVan.Core.BOM.Notification">BrariVan.Core.BOM.Notification</see>
		///		namespace.</param>
		internal BaseContentElementInfoCollection(IList l) : base(l)
		{
		}

		/// <summary>
		/// Creates a new <b>ContentElementInfoCollection</b> instance with an ArrayList containing the given list of objects
		/// and restricting the ArrayList's capacity to the maximum initial capacity specified.
		/// </summary>
		/// <param name="l">A list of a objects defined in the <see cref="BrariVan.Core.BOM.Notification">BrariVan.Core.BOM.Notification</see>
		///		namespace.</param>
		/// <param name="maxCapacity">The maximum initial capacity allowed for the backing ArrayList.</param>
		internal BaseContentElementInfoCollection(System.Collections.IList l, int maxCapacity) : base(l, maxCapacity)
		{
		}

		/// <summary>
		/// Creates a new <b>ContentElementInfoCollection</b> instance with an ArrayList containing the given list of objects
		/// and sets the collection as the list of a given objects target field.
		/// </summary>
		/// <param name="l">A list of a objects defined in the <see cref="BrariVan.Core.BOM.Notification">BrariVan.Core.BOM.Notification</see>
		///		namespace.</param>
		/// <param name="source">The source object from which the target list will be set.</param>
		/// <param name="targetFieldName">The name of the list field to be set with this collection in the target object.</param>
		/// <remarks>For example, suppose you have a collection of ContentElementInfo objects and these ContentElementInfo objects have a
		/// a parent Notification, in which a collection of ContentElementInfo objects is stored. You could create a
		/// <b>ContentElementInfoCollection</b> that stores existing ContentElementInfo objects for a given Notification like so: <br>
		/// <b>ContentElementInfoCollection</b> list = new <b>ContentElementInfoCollection</b>(NotificationObj.ContentElementInfos,
		///		<i>NotificationObj</i>, "NotificationObj")</c>
		/// </remarks>
		internal BaseContentElementInfoCollection(System.Collections.IList l, object source, string targetFieldName) : base(l, source, targetFieldName)
		{
		}

	}
}
