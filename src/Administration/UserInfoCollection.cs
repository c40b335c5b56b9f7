using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;

namespace BrariVan.Core.BOM.Administration {
	#region Main Class

	/// <summary>
	/// Implements a collection class to store UserInfo objects.
	/// </summary>
	[Serializable]
	public class UserInfoCollection : BindingCollection<UserInfo>, IClonableCollection{
		#region Abstract Methods

		/// <summary>
		/// Implements the sort for the collection.
		/// </summary>
		/// <param name="property">The property on the object to sort by</param>
		/// <param name="direction">The direction of the sort</param>
		protected override void ApplySortCore(PropertyDescriptor property, ListSortDirection direction) {
			// The sort property and direction are recorded before the storage-type checks, so they
			// are kept even when no sort happens.
			_lastSortProperty = property;
			_lastSortDirection = direction;

			// Three kinds of storage are handled: a generic list, an ArrayList inside the BOM
			// wrapper, and an NHibernate persistent collection. Each needs its own comparer type.
			if(this.Items is List<UserInfo>) {
				UserInfoGenericComparer comp = new UserInfoGenericComparer(property, direction);

				((List<UserInfo>)this.Items).Sort(comp);
                _isSorted = true;
            }
			else if(((BOMCollection<UserInfo>)this.Items)._list is ArrayList) {
				UserInfoComparer comparer = new UserInfoComparer(property, direction);

				((ArrayList)((BOMCollection<UserInfo>)this.Items)._list).Sort(comparer);
                _isSorted = true;
            }
            else if(((BOMCollection<UserInfo>)this.Items)._list is NHibernate.Collection.IPersistentCollection) {
                // The persistent collection is not sorted in place. Its values are copied, sorted,
                // and then written back by clearing and re-adding, which leaves the same
                // collection instance in the owner.
                NHibernate.Collection.IPersistentCollection persistentCollection = ((BOMCollection<UserInfo>)this.Items)._list as NHibernate.Collection.IPersistentCollection;

                ICollection values = (ICollection)persistentCollection.GetValue();

                UserInfoComparer comparer = new UserInfoComparer(property, direction);

                // The sort works on a copy, because clearing the persistent collection first would
                // empty the values being read.
                ArrayList temp = new ArrayList(values);

                temp.Sort(comparer);

                ((IList)persistentCollection).Clear();

                foreach(object obj in temp) {
                    ((IList)persistentCollection).Add(obj);
                }

                _isSorted = true;
            }
            else {
				// unable to handle other collection types
				_isSorted = false;
			}

			// Reset is raised on every path, including the unsorted one, so bound views reload.
			OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1));
		}
		#endregion

		#region IEnumerable Methods

		/// <summary>
		/// Find a UserInfo item by its unique id.
		/// </summary>
		/// <param name="userInfoId">The unique Id of the object to find.</param>
		/// <returns>The UserInfo object with the given Id.</returns>
		public UserInfo FindById(int userInfoId) {
			// Ids of zero or below return null without scanning. Otherwise the search is a linear
			// scan that returns the first match.
			if (userInfoId > 0) {
				foreach (UserInfo info in this) {
					if (info.Id == userInfoId) {
						return info;
					}
				}
			}

			return null;
		}
		#endregion

		#region Constructors

		/// <summary>
		/// The default constructor.
		/// </summary>
		public UserInfoCollection() : base() {
		}

		/// <summary>
		/// Creates an instance of the collection using
		/// the specified IList.
		/// </summary>
		/// <param name="l">The IList object to use</param>
		public UserInfoCollection(IList l) : base(new BaseUserInfoCollection(l)) {
		}

		/// <summary>
		/// Creates an instance of the collection using the
		/// specified list and maximum size.
		/// </summary>
		/// <param name="l">The IList object to use</param>
		/// <param name="maxCapacity">The maximum size</param>
		public UserInfoCollection(IList l, int maxCapacity) : base(new BaseUserInfoCollection(l, maxCapacity)) {
		}

		/// <summary>
		/// Creates an instance of the collection using
		/// the specified IList and assigns a source object and
		/// target field to use to link the collection to its owner,
		/// if any.
		/// </summary>
		/// <param name="l">The IList object to use</param>
		/// <param name="source">The owner of the collection</param>
		/// <param name="targetFieldName">The field in the collection which
		/// refers to its source/owner</param>
		public UserInfoCollection(IList l, object source, string targetFieldName) : base(new BaseUserInfoCollection(l, source, targetFieldName)) {
		}
		#endregion

		#region Clone
		public object Clone() { return Clone(true); }
		public object Clone(bool deepClone) {
			UserInfoCollection result = new UserInfoCollection();

			result._bomCollection._maxCapacity = this._bomCollection._maxCapacity;
			result._bomCollection._source = this._bomCollection._source;
			result._bomCollection._targetFieldName = this._bomCollection._targetFieldName;

			foreach (UserInfo child in this) {
				result.Add((UserInfo)child.Clone(deepClone));
			}

			return result;
		}
		#endregion

        #region GetNullRepresentation Override
        /// <summary>
        /// Builds a placeholder UserInfo from the key string, in place of null.
        /// </summary>
        public override object GetNullRepresentation(string keyString) {
            UserInfo newItem = new UserInfo(keyString);
            return newItem;
        }
        #endregion
    }
	#endregion
}
