using System;
using System.Collections;
using System.Collections.Generic;
using BrariVan.Utility.Common;

namespace BrariVan.Core.BOM.Notification
{
	/// <summary>
	/// A collection that stores <see cref="ContentElementGroupInfo"/> objects.
	/// </summary>
	[Serializable]
	public class ContentElementGroupInfoCollection : BindingCollection<ContentElementGroupInfo>
	{
		/// <summary>
		/// Creates a new empty <b>ContentElementGroupInfoCollection</b> instance.
		/// </summary>		
		public ContentElementGroupInfoCollection()
		{
		}

		/// <summary>
		/// Creates a new <b>ContentElementGroupInfoCollection</b> instance with an ArrayList containing the given list of objects.
		/// </summary>
		/// <param name="l">A list of a objects defined in the <see cref="BrariVan.Core.BOM.Notification">BrariVan.Core.BOM.Notification</see>
		///		namespace.</param>
		public ContentElementGroupInfoCollection(System.Collections.IList l) : base(new BaseContentElementGroupInfoCollection(l))
		{
		}

		/// <summary>
		/// Creates a new <b>ContentElementGroupInfoCollection</b> instance with an ArrayList containing the given list of objects
		/// and restricting the ArrayList's capacity to the maximum initial capacity specified.
		/// </summary>
		/// <param name="l">A list of a objects defined in the <see cref="BrariVan.Core.BOM.Notification">BrariVan.Core.BOM.Notification</see>
		///		namespace.</param>
		/// <param name="maxCapacity">The maximum initial capacity allowed for the backing ArrayList.</param>
		public ContentElementGroupInfoCollection(System.Collections.IList l, int maxCapacity) : base(new BaseContentElementGroupInfoCollection(l, maxCapacity))
		{
		}

		/// <summary>
		/// Creates a new <b>ContentElementGroupInfoCollection</b> instance with an ArrayList containing the given list of objects
		/// and sets the collection as the list of a given objects target field.
		/// </summary>
		/// <param name="l">A list of a objects defined in the <see cref="BrariVan.Core.BOM.Notification">BrariVan.Core.BOM.Notification</see>
		///		namespace.</param>
		/// <param name="source">The source object from which the target list will be set.</param>
		/// <param name="targetFieldName">The name of the list field to be set with this collection in the target object.</param>
		/// <remarks>For example, suppose you have a collection of ContentElementGroupInfo objects and these ContentElementGroupInfo objects have a
		/// a parent Notification, in which a collection of ContentElementGroupInfo objects is stored. You could create a
		/// <b>ContentElementGroupInfoCollection</b> that stores existing ContentElementGroupInfo objects for a given Notification like so: <br>
		/// <b>ContentElementGroupInfoCollection</b> list = new <b>ContentElementGroupInfoCollection</b>(NotificationObj.ContentElementGroupInfos,
		///		<i>NotificationObj</i>, "NotificationObj")</c>
		/// </remarks>
		public ContentElementGroupInfoCollection(System.Collections.IList l, object source, string targetFieldName) : base(new BaseContentElementGroupInfoCollection(l, source, targetFieldName))
		{
		}

		/// <summary>
		/// Finds the first element that has the given name.
		/// </summary>
		/// <param name="name">The name of item to be found.</param>
		/// <returns>The element.</returns>
		public ContentElementGroupInfo FindContentElementGroupInfoByName(string name)
		{

			// Returns the first group in list order whose name matches exactly, or null when none
			// does or the list is empty.
			foreach (ContentElementGroupInfo element in this)
			{
				// Case-sensitive; two groups with the same name cannot be told apart here.
				if (element.Name == name)
				{
					return element;
				}
			}
			//no corresponding group is found.
			return null;
		}

	}

	/// <summary>
	/// A collection that stores <see cref="ContentElementGroupInfo"/> objects.
	/// </summary>
	[Serializable]
	internal class BaseContentElementGroupInfoCollection : BOMCollection<ContentElementGroupInfo>
	{
		/// <summary>
		/// Creates a new empty <b>ContentElementGroupInfoCollection</b> instance.
		/// </summary>		
		internal BaseContentElementGroupInfoCollection()
		{
		}

		/// <summary>
		/// Creates a new <b>ContentElementGroupInfoCollection</b> instance with an ArrayList containing the given list of objects.
		/// </summary>
		/// <param name="l">A list of a objects defined in the <see cref="BrariVan.Core.BOM.Notification">BrariVan.Core.BOM.Notification</see>
		///		namespace.</param>
		internal BaseContentElementGroupInfoCollection(IList l) : base(l)
		{
		}

		/// <summary>
		/// Creates a new <b>ContentElementGroupInfoCollection</b> instance with an ArrayList containing the given list of objects
		/// and restricting the ArrayList's capacity to the maximum initial capacity specified.
		/// </summary>
		/// <param name="l">A list of a objects defined in the <see cref="BrariVan.Core.BOM.Notification">BrariVan.Core.BOM.Notification</see>
		///		namespace.</param>
		/// <param name="maxCapacity">The maximum initial capacity allowed for the backing ArrayList.</param>
		internal BaseContentElementGroupInfoCollection(System.Collections.IList l, int maxCapacity) : base(l, maxCapacity)
		{
		}

		/// <summary>
		/// Creates a new <b>ContentElementGroupInfoCollection</b> instance with an ArrayList containing the given list of objects
		/// and sets the collection as the list of a given objects target field.
		/// </summary>
		/// <param name="l">A list of a objects defined in the <see cref="BrariVan.Core.BOM.Notification">BrariVan.Core.BOM.Notification</see>
		///		namespace.</param>
		/// <param name="source">The source object from which the target list will be set.</param>
		/// <param name="targetFieldName">The name of the list field to be set with this collection in the target object.</param>
		/// <remarks>For example, suppose you have a collection of ContentElementGroupInfo objects and these ContentElementGroupInfo objects have a
		/// a parent Notification, in which a collection of ContentElementGroupInfo objects is stored. You could create a
		/// <b>ContentElementGroupInfoCollection</b> that stores existing ContentElementGroupInfo objects for a given Notification like so: <br>
		/// <b>ContentElementGroupInfoCollection</b> list = new <b>ContentElementGroupInfoCollection</b>(NotificationObj.ContentElementGroupInfos,
		///		<i>NotificationObj</i>, "NotificationObj")</c>
		/// </remarks>
		internal BaseContentElementGroupInfoCollection(System.Collections.IList l, object source, string targetFieldName) : base(l, source, targetFieldName)
		{
		}

	}
}
