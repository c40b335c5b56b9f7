using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using BrariVan.Framework.ErrorHandling;
using BrariVan.Utility.Common.Logging;

namespace BrariVan.Core.BOM
{
	/// <summary>
	/// Wraps any IList and sets or clears a back-reference field on each child as it enters or
	/// leaves the list; a maximum capacity can also be set.
	/// </summary>
	[Serializable]
	public class BOMCollection<T>: IList<T>, IList, IDisposable
	{
		/// <summary>
		/// Holds what object created this collection e.g. a service call e.g. customer.Phones, to allow us to change arguments on inserts
		/// </summary>
		internal object _source;
		
		/// <summary>
		/// Holds what field in the child entity that refers to the source
		/// </summary>
		internal string _targetFieldName;

		/// <summary>
		/// Holds the max capacity of this collection
		/// </summary> 
		internal int _maxCapacity;

		/// <summary>
		/// The wrapped list holding the items
		/// </summary>
		internal IList _list = new ArrayList();

		/// <summary>
		/// Default constructor
		/// </summary>
		public BOMCollection()
		{}

		/// <summary>
		/// Useful constructor, accepts an IList
		/// </summary>
		/// <param name="l"></param>
		public BOMCollection(IList l)
		{
			// A null list becomes an empty ArrayList, so _list is non-null after construction.
			if (l == null)
			{
				this._list = new ArrayList();
				return;
			}
			_list = l;
		}

		/// <param name="l"></param>
		/// <param name="source"></param>
		/// <param name="targetFieldName"></param>
		public BOMCollection(IList l, object source, string targetFieldName):this(l)
		{
			_source = source;
			_targetFieldName = targetFieldName;
		}
		public BOMCollection(IList l, int maxCapacity):this(l)
		{
			_maxCapacity = maxCapacity;
		}

		#region IList Members

		public T this[int index]
		{
			get { return (T) this.ThisGetter(index); }
			set { this.ThisSetter(index, value); }
		}

		private void ThisSetter(int index, object value)
		{
			if (this._list != null)
			{
				SetSourceObjectReference(value);
				this._list[index] = value;
			}
			else
				throw new NullReferenceException("Null IList");
		}

		private object ThisGetter(int index)
		{
			if (this._list != null)
				return this._list[index];
			else
				throw new NullReferenceException("Null IList");
		}

		public int IndexOf(T item)
		{
			return this.IndexOfCommon(item);
		}
		
		private int IndexOfCommon(object item)
		{
			if (this._list != null)
				return this._list.IndexOf(item);
			else
				return -1;
		}

		public void Insert(int index, T item)
		{
			this.InsertCommon(index, item);
		}
		
		private void InsertCommon(int index, object item)
		{
			if (_maxCapacity > 0 && this._list.Count == _maxCapacity)
				throw new CollectionCapacityExceededException((ErrorCode)BOMErrorCode.CollectionCapacityExceededError);

			// The owner link is set before the item goes in, so a failed field lookup throws and
			// leaves the list unchanged.
			SetSourceObjectReference(item);
			this._list.Insert(index, item);

#region Extendo Code
			// Each insert re-sorts the list by the last sort property, so the item may not stay at
			// the given index.
			if (_bindingCollection != null && _bindingCollection.SupportsSorting)
			{
				_bindingCollection.ApplySortCore();
			}
#endregion Extendo Code
		}

		public void RemoveAt(int index)
		{
			// The owner link is cleared before removal; if the field lookup fails, the item stays
			// in the list.
			this.RemoveSourceObjectReference(this._list[index]);
			this._list.RemoveAt(index);
		}

		public virtual void Add(T item)
		{
			this.AddCommon(item);
		}
		private int AddCommon(object item)
		{
			// With capacity 5, the sixth Add throws; a capacity of 0 means no limit.
			if (_maxCapacity > 0 && this._list.Count == _maxCapacity)
				throw new CollectionCapacityExceededException((ErrorCode)BOMErrorCode.CollectionCapacityExceededError);

			SetSourceObjectReference(item);
			int addReturnValue = this._list.Add(item);

#region Extendo Code
			// The list is re-sorted after every Add, so the returned index may no longer hold the
			// item.
			if (_bindingCollection != null && _bindingCollection.SupportsSorting)
			{
				_bindingCollection.ApplySortCore();
			}
#endregion Extendo Code
			return addReturnValue;
		}
		

		public virtual void Clear()
		{
			// Every item loses its owner link before the list is emptied.
			for(int j=0; j<_list.Count; j++)
			{
				RemoveSourceObjectReference(_list[j]);
			}

			this._list.Clear();
		}

		public bool Contains(T item)
		{
			return this.ContainsCommon(item);
		}
		private bool ContainsCommon(object item)
		{
			if (this._list != null)
				return this._list.Contains(item);
			else
				return false;
		}

		public void CopyTo(T[] array, int arrayIndex)
		{
			this._list.CopyTo(array, arrayIndex);
		}

		public virtual bool Remove(T item)
		{
			return this.RemoveCommon(item);
		}
		/// <summary>
		/// Returns false, and leaves the item's owner field, when the item was not in the list.
		/// </summary>
		private bool RemoveCommon(object item)
		{
			int index = this._list != null ? this._list.IndexOf(item) : -1;
			if (index >= 0)
			{
				this._list.RemoveAt(index);
				RemoveSourceObjectReference(item);
				return true;
			}
			return false;
		}

		public int Count
		{
			get {return this._list.Count;}
		}

		public bool IsReadOnly
		{
			get {return this._list.IsReadOnly;}
		}

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return _list.GetEnumerator();
        }

		public System.Collections.Generic.IEnumerator<T> GetEnumerator()
		{
			// Enumerates lazily and casts each element to T, so an element of the wrong type
			// throws only when it is reached.
			foreach(T t in _list)
			{
				yield return t;
			}
		}
#region Extendo Code
		public void UnDirty()
		{
			var persistentCollection = _list as NHibernate.Collection.IPersistentCollection;
			if(persistentCollection != null)
			{
				persistentCollection.ClearDirty();
			}
		}
#endregion Extendo Code

		/// <summary>
		/// Sets the targetObject's source field (called '_targetFieldName' above) external reference to our '_source' object.
		/// This will allow us to keep track of where the object is going back to, i.e.  a member of the User class
		/// creates a collection named 'Phones', and the indivudal Phones don't know about the users...
		/// </summary>
		/// <param name="targetObject">object to set our source reference</param>
		internal void SetSourceObjectReference(object targetObject)
		{
			//if we have a source reference, and it's not null, set our given collection object.
			if(_source != null && _targetFieldName != null)
			{
				FieldInfo fieldInfo = GetTargetField(targetObject);
				
				if (fieldInfo == null)
				{
					Log.Error("ERROR: Could not get '" + _targetFieldName + "' field in " + targetObject);
					throw new BOMException(ErrorCode.ConfigurationError);
				}
				// Writes the owner object straight into a private instance field on the child;
				// Clear, RemoveAt and Remove null it again.
				fieldInfo.SetValue(targetObject, _source);
			}
		}

		/// <summary>
		/// Sets the targetObject's source field (called '_targetFieldName' above) external reference to NULL.  Used when objects are
		/// removed from collections that we aggregated with _source and _targetFieldName.
		/// </summary>
		/// <param name="targetObject">object to remove our source reference from</param>
		internal void RemoveSourceObjectReference(object targetObject)
		{
			if(_source != null && _targetFieldName != null)
			{
				FieldInfo fieldInfo = GetTargetField(targetObject);
			
				if (fieldInfo == null)
				{
					Log.Error("ERROR: Could not get '" + _targetFieldName + "' field in " + targetObject);
					throw new BOMException(ErrorCode.ConfigurationError);
				}

				fieldInfo.SetValue(targetObject, null);
			}
		}

		/// <summary>
		/// Gets the field used for the _source pointer back to the owner of the collection object
		/// Uses reflection to return a FieldInfo object that represents targetObject.GetType().field (where field == _targetFieldName
		/// </summary>
		/// <param name="targetObject">object to get field info on</param>
		/// <returns>FieldInfo object that can be used to set fields</returns>
		private FieldInfo GetTargetField(object targetObject)
		{
			//uses reflection to grab the nonPublic field informaiton on the object that we want to set 
			FieldInfo fi = targetObject.GetType().GetField(_targetFieldName, BindingFlags.NonPublic | BindingFlags.FlattenHierarchy | BindingFlags.Instance);
			
			//we need to search deeper in the inheritance tree if we can't get the direct reference back.
			if (fi == null) 
			{
				//search the base class for the field
				Type baseType = targetObject.GetType().BaseType;
				fi = baseType.GetField(_targetFieldName, BindingFlags.NonPublic | BindingFlags.FlattenHierarchy | BindingFlags.Instance);
			}
			
			//will return FieldInfo or NULL to the main method.
			return fi;


		}

		#endregion

		#region IList Interface Methods

		public int Add(object value)
		{
			return this.AddCommon(value);
		}

		public bool Contains(object value)
		{
			return this.ContainsCommon(value);
		}

		public int IndexOf(object value)
		{
			return this.IndexOfCommon(value);
		}

		public void Insert(int index, object value)
		{
			this.InsertCommon(index, value);
		}

		public bool IsFixedSize
		{
			get {return this._list != null && this._list.IsFixedSize;}
		}

		public void Remove(object value)
		{
			this.RemoveCommon(value);
		}

		object System.Collections.IList.this[int index]
		{
			get
			{
				return this.ThisGetter(index);
			}
			set
			{
				this.ThisSetter(index, value);
			}
		}
   
		public void CopyTo( System.Array array, int index )
		{
            if (this._list != null)
            {
                this._list.CopyTo(array, index);
            }
            else
                throw new NullReferenceException("Null IList");
		}

		public bool IsSynchronized
		{
			get {return this._list != null && this._list.IsSynchronized;}
		}

		public object SyncRoot
		{
			get
			{
				if (this._list != null)
					return this._list.SyncRoot;
				else
					return null;
			}
		}

		#endregion IList Interface Methods

		#region IDisposable Members

		/// <summary>
		/// Drops both back links, disposes every disposable item, then empties the list; the items'
		/// owner fields are not cleared.
		/// </summary>
		public void Dispose()
		{
			this._source = null;
			this._bindingCollection = null;

			if(_list != null)
			{
				foreach(Object item in _list)
				{
					if(item is IDisposable)
					{
						((IDisposable)item).Dispose();
					}
				}
				
				_list.Clear();
			}
		}

		#endregion

		#region ExtendoCode
		internal BindingCollection<T> _bindingCollection;
		#endregion Extendo Code
	}
}
