/*
 * Adapts a BOMCollection to BindingList so business collections can be bound, sorted, paged and
 * filtered. The constructor that takes a BOMCollection uses it as storage and links it back, so
 * later adds and inserts re-apply the last sort. ApplySortCore sorts whatever storage lies
 * underneath: a List<T>, the ArrayList inside a BOMCollection, or an NHibernate persistent
 * collection, then raises a Reset. GetPage and Filter create instances of the runtime type, so
 * subclasses need a public parameterless constructor.
 */
using System;
using System.Collections;
using System.ComponentModel;
using BrariVan.Framework.ErrorHandling;
using BrariVan.Utility.Common.Logging;
using BrariVan.Utility.Filter;
using NHibernate.Collection;

namespace BrariVan.Core.BOM
{
	[Serializable]
	public class BindingCollection<T> : BindingList<T>, IBOMCollection, ISortableCollection, IDisposable
	{
		protected BOMCollection<T> _bomCollection = new BOMCollection<T>();
		
		#region LastSorted Variables
		protected internal bool _isSorted;
		[NonSerialized] protected internal PropertyDescriptor _lastSortProperty;
		protected internal ListSortDirection _lastSortDirection;

		public PropertyDescriptor LastSortProperty
		{
			get {return _lastSortProperty;}
		}

		public ListSortDirection LastSortDirection
		{
			get {return _lastSortDirection;}
		}
		#endregion LastSorted Variables

		#region Constructors
		/// <summary>
		/// Items is then the base class's own List&lt;T&gt;, so sorting takes the List&lt;T&gt;
		/// path and no BOMCollection re-sorts on add.
		/// </summary>
		public BindingCollection()
		{}
		#endregion Constructors

		public void UnDirty()
		{
			if (_bomCollection != null)
			{
				_bomCollection.UnDirty();	
			}
		}

		/// <summary>
		/// Simple base constructor, declares the inner BOMCollection
		/// </summary>
		/// <param name="bomCollection"></param>
		public BindingCollection(BOMCollection<T> bomCollection):base(bomCollection)
		{
			_bomCollection = bomCollection;
			// The back-reference lets BOMCollection call ApplySortCore after each add or insert;
			// since SupportsSortingCore is true, that re-sort happens whenever a sort property has
			// been recorded.
			_bomCollection._bindingCollection = this;
		}

		#region ISortableCollection Members
		public bool SupportsSorting 
		{
			get {return this.SupportsSortingCore;}
		}

		public void ApplySort(PropertyDescriptor property, ListSortDirection direction)
		{
            this.ApplySortCore(property, direction);
		}

		public void ApplySort(string propertyName, ListSortDirection direction)
		{
			// On an empty collection nothing is sorted and no sort is recorded; otherwise the
			// property is looked up on the first item, ignoring case.
			if(this.Count > 0)
			{
				object obj = this[0];

				PropertyDescriptorCollection properties = TypeDescriptor.GetProperties(obj);
				PropertyDescriptor objectProperty = properties.Find(propertyName, true);

				this.ApplySort(objectProperty, direction);
			}
		}
        /// <summary>
        /// Exposed Public "IsSorted" accessor, sets the backing variable
        /// </summary>
        public bool IsSorted
        {
            get { return this.IsSortedCore; }
            set { _isSorted = value; }
        }

		public void RemoveSort()
		{
			this.RemoveSortCore();
		}
		#endregion ISortableCollection Members

		#region IBindingList Overrides

		protected override bool SupportsSortingCore
		{
			get { return true;}
		}
        /// <summary>
        /// Shortcut method call to allow us to re-Sort without passing in params.
        /// </summary>
        internal void ApplySortCore()
        {
            if (_lastSortProperty != null)
                ApplySortCore(_lastSortProperty, _lastSortDirection);
        }
        /// <summary>
        /// Working method, sorts our lists based on type.
        /// </summary>
        /// <param name="property">Object Reference to property (supports nested properties)</param>
        /// <param name="direction">Descending or Ascending sort</param>
		protected override void ApplySortCore(PropertyDescriptor property, ListSortDirection direction)
		{         
			_lastSortProperty = property;
			_lastSortDirection = direction;

			var l = Items as System.Collections.Generic.List<T>;
			if(l != null)
			{   //can use .NET 2.0 List<T>.Sort
				var pc = new GenericPropertyComparer<T>(property, direction);
                l.Sort(pc);
                _isSorted = true;
			}
			else 
			{ 
				var al = ((BOMCollection<T>)(Items))._list as ArrayList;
				if (al != null)
				{ //support .NET 1.1 still...
					var pc = new PropertyComparer(property, direction);
					al.Sort(pc);
					_isSorted = true;
				}
				else
				{
					//we need to type cast our collection into a persistentList
					var persistentList = ((BOMCollection<T>)(Items))._list as IPersistentCollection;
                    if (persistentList == null)
                    {
                        _isSorted = false;
                    }
                    else
                    {
                        // The persistent list's contents are copied into an ArrayList and sorted
                        // there, then the persistent list is cleared and refilled in sorted order
                        // directly, bypassing BOMCollection's owner wiring and re-sort.
                        var ilist = (ICollection)persistentList.GetValue(); //unwrap the PersistentList first
                        var pc = new PropertyComparer(property, direction);
                        var myList = new ArrayList(ilist);
                        myList.Sort(pc);

                        ((IList)persistentList).Clear(); //clear it out after we unwrap it...
                        foreach (var o in myList)
                            ((IList)persistentList).Add(o);
                        _isSorted = true;
                    }
				}
			}
            // Items were reordered without per-item events, so a Reset tells bound controls to
            // reread the whole list.
            OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1));
		}

		protected override bool IsSortedCore
		{
			get{return _isSorted;}
		}

		protected override void RemoveSortCore()
		{
			_isSorted = false;
		}
		#endregion IBindingList Overrides

        public virtual object GetNullRepresentation(string keyString)
        {
            return null;
        }

		public virtual IBOMCollection GetPage(int pageSize, int pageNumber)
		{
			// A page size of 0 returns this collection itself, not a copy.
			if (pageSize == 0)
			{
				return this;
			}

			BindingCollection<T> page = (BindingCollection<T>) Activator.CreateInstance(this.GetType());

			// Pages are numbered from 1: with size 10, page 3 starts at index 20 and takes up to
			// items 20 to 29; a start at or past Count gives an empty page.
			int startIndex = pageSize * (pageNumber-1);

			if (this.Count >= startIndex)
			{
				for(int i = startIndex; i<this.Count; i++)
				{
					if (i == startIndex + pageSize || i >= this.Count)
						break;

					page.Add(this[i]);
				}
			}
			return page;
		}
		
		public IBOMCollection Filter(FilterParameterCollection filterParameters)
		{
			IList results = (IList) Activator.CreateInstance(this.GetType());

			foreach(T item in this.Items)
			{	
				object obj = (object) item;
				bool match = true;
			
				// A null parameter collection keeps every item; otherwise an item is kept only if
				// every parameter's Eval returns true.
				if(filterParameters != null)
				{
					foreach(FilterParameter filterParameter in filterParameters)
					{
						if (filterParameter.Eval(obj) == false)
						{	
							match = false;
							break;
						}
					}
				}

				if (match == true)
				{
					results.Add(obj);
				}
			}	 

			return (IBOMCollection) results;
		}
		
		#region Dispose
		public void Dispose()
		{
			// The inner collection is disposed first, which disposes its disposable items and
			// empties its list; then the binding list is cleared.
			if(_bomCollection != null)
			{
				_bomCollection.Dispose();
				_bomCollection = null;
			}
			this.Clear();
		}
		#endregion Dispose
	}
}
