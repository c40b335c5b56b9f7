using System;
using System.Collections.Generic;

using BrariVan.Utility.Filter;
using BrariVan.Utility.Common;

namespace BrariVan.Core.BOM.Administration
{
	/// <summary>
	/// Database skeleton for location information.
	/// </summary>
	[Serializable]
	public class LocationInfo: IClonableBOMObject, IBOMInfoObjectWithId, IComboBoxObject, IHasStringValue
	{
		#region Private Variables
		/// <summary>
		/// The id has no setter; within this class only Clone assigns it, so a new instance keeps 0
		/// until something else fills the field.
		/// </summary>
		private int _id;
		private string _name;
		#endregion Private Variables

		#region Constructors
		public LocationInfo()
		{
		}

		public LocationInfo(string name)
		{
			_name = name;
		}
		#endregion Constructors

		#region Properties
		public virtual int Id
		{
			get { return _id; }
		}

		public virtual string Name
		{
			get { return _name; }
			set { _name = value; }
		}
		#endregion Properties

		#region Clonable

		/// <summary>
		/// Creates a shallow copy of a LocationInfo object (see <seealso cref="IClonableBOMObject"/>).
		/// </summary>
		/// <returns>A shallow copy of the LocationInfo object.</returns>
		public object Clone()
		{
			// The parameterless overload asks for a deep copy and keeps the id, so the copy equals
			// the source by Id.
			return Clone(true);
		}
        
		/// <summary>
		/// Creates a clone of a LocationInfo object (see <seealso cref="IClonableBOMObject"/>).
		/// </summary>
		/// <param name="deepClone">Indicates whether to create a deep or shallow copy (not applicable to this class).</param>
		/// <returns>A clone of the LocationInfo object.</returns>
		public object Clone(bool deepClone)
		{
			return Clone(deepClone, false);
		}
        
		/// <summary>
		/// Creates a clone of a LocationInfo object (see <seealso cref="IClonableBOMObject"/>).
		/// </summary>
		/// <param name="deepClone">Indicates whether to create a deep or shallow copy (not applicable to this class).</param>
		/// <param name="clearId">Indicates whether the ids of cloned BOM objects should be cleared.</param>
		/// <returns>A clone of the LocationInfo object.</returns>
		public object Clone(bool deepClone, bool clearId)
		{
			// A fresh instance is built and the fields are copied directly, because Id has no
			// setter to go through.
			LocationInfo obj = new LocationInfo();

			// With clearId true the copy keeps Id 0, so Equals then compares it to others by Name
			// only.
			if (!clearId)
				obj._id = _id;

			obj._name = _name;

			return obj;
		}

		#endregion Clonable

		/// <summary> 
		/// Returns a string that represents the current object.
		/// </summary>
		/// <returns>A string that represents the current object.</returns>
		public override string ToString()
		{
			return "LocationInfo:" + _name;
		}
		#region Overrides of Object

		/// <summary>
		/// Determines whether the specified <see cref="System.Object"/> is equal to the current <see cref="BrariVan.Core.BOM.Administration.LocationInfo"/>.
		/// </summary>
		/// <param name="obj">The <see cref="System.Object"/> to compare with the current <see cref="BrariVan.Core.BOM.Administration.LocationInfo"/>.</param>
		/// <returns><value>true</value> if the specified <see cref="System.Object"/> is equal to the current
		/// <see cref="BrariVan.Core.BOM.Administration.LocationInfo"/>; otherwise, <value>false</value>.</returns>
		public override bool Equals(object obj)
		{
			// Any object that is not a LocationInfo, including null, is unequal.
			if (obj != null && obj is LocationInfo)
			{
				// If either side has Id 0, the names decide; otherwise the ids do. Example:
				// (0,"HQ") equals (7,"HQ"), but (3,"HQ") does not equal (7,"HQ").
				return Id == 0 || ((LocationInfo) obj).Id == 0
				       ? Name == ((LocationInfo) obj).Name
				       : Id == ((LocationInfo) obj).Id;
			}
			return false;
		}

		/// <summary>
		/// Returns the hash code for this instance.
		/// </summary>
		/// <returns>A hash code for the current <see cref="BrariVan.Core.BOM.Administration.LocationInfo"/> object.</returns>
		public override int GetHashCode()
		{
			return 0;
		}

		#endregion
		#region Implementation of IHasStringValue

		/// <summary>
		/// Implemented explicitly, so the string value is reached only through the IHasStringValue
		/// interface and is always Name.
		/// </summary>
		string IHasStringValue.StringValue
		{
			get { return Name; }
		}

		#endregion
	}

	/// <summary>
	/// A bindable wrapper whose storage is a BaseLocationInfoCollection built from the given list.
	/// </summary>
	[Serializable]
	public class LocationInfoCollection : BindingCollection<LocationInfo>, IClonableCollection
	{
		public LocationInfoCollection()
		{}

		public LocationInfoCollection(System.Collections.IList l) : base(new BaseLocationInfoCollection(l))
		{}

		public LocationInfoCollection(System.Collections.IList l, int maxCapacity) : base(new BaseLocationInfoCollection(l, maxCapacity))
		{}

		public LocationInfoCollection(System.Collections.IList l, object source, string targetFieldName) : base(new BaseLocationInfoCollection(l, source, targetFieldName))
		{}

		public object Clone()
		{
			return Clone(true);
		}
		public object Clone(bool deepClone)
		{
			LocationInfoCollection items = new LocationInfoCollection();

			// Capacity, owner and owner field name are carried over so the clone keeps the same
			// limit and back-reference as the source.
			items._bomCollection._maxCapacity = _bomCollection._maxCapacity;
			items._bomCollection._source = _bomCollection._source;
			items._bomCollection._targetFieldName = _bomCollection._targetFieldName;

		  // Each item is cloned with its id kept, so the cloned items equal the originals.
		  foreach (LocationInfo item in this)
		    items.Add((LocationInfo) item.Clone(deepClone));

		  return items;
		}

        public override object GetNullRepresentation(string keyString)
        {
            // The placeholder has Id 0, so by Equals it matches any location whose Name equals the
            // key string.
            var value = new LocationInfo(keyString);

            return value;
        }
	}

	[Serializable]
	internal class BaseLocationInfoCollection : BOMCollection<LocationInfo>
	{
		internal BaseLocationInfoCollection()
		{
		}
		internal BaseLocationInfoCollection(System.Collections.IList l) : base(l)
		{
		}
		internal BaseLocationInfoCollection(System.Collections.IList l, int maxCapacity) : base(l, maxCapacity)
		{
		}
		internal BaseLocationInfoCollection(System.Collections.IList l, object source, string targetFieldName) : base(l, source, targetFieldName)
		{
		}
	}
}
