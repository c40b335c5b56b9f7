using System;
using System.Collections.Generic;
using BrariVan.Utility.Common;

namespace BrariVan.Core.BOM.Administration
{
	/// <summary>This class will encapsulate all <b>Department</b> information.</summary>
	[Serializable()]
	public class DepartmentInfo : IClonableBOMObject, IBOMInfoObjectWithId, IIdentifiable<int>, IComboBoxObject, IHasStringValue
	{
		/// <summary>
		/// Id
		/// </summary>
		private Int32 _id;
		/// <summary>
		/// Name
		/// </summary>
		private String _name;
		/// <summary>
		/// Number
		/// </summary>
		private String _number;

		/// <summary>Constructor.</summary>
		public DepartmentInfo()
		{
		}
		/// <summary>Initializes a new instance of the <see cref="DepartmentInfo"/> class.</summary>
		/// <param name="name">The Department name.</param>
		public DepartmentInfo(String name)
		{
			// Builds a name-only entry with Id 0; it compares equal to any other entry with the
			// same name.
			_name = name;
		}

		#region member
		/// <summary>Gets the department identifier.</summary>
		/// <value>The department Id.</value>
		public virtual Int32 Id
		{
			get { return _id; }
		}
		/// <summary>Gets or sets the department name.</summary>
		/// <value>The department name.</value>
		public virtual String Name
		{
			get { return _name; }
			set { _name = value; }
		}
		/// <summary>Gets or sets the department number.</summary>
		/// <value>The department number.</value>
		public virtual String Number
		{
			get { return _number; }
			set { _number = value; }
		}
		#endregion
		#region Clone
		/// <summary>
		/// Create a complete clone of the object. No sharing will be done.
		/// </summary>
		/// <returns>The cloned object.</returns>
		public object Clone()
		{
			//by default, clone all inner objects
			return this.Clone(true);
		}

		/// <summary>
		/// Creates a clone depending on the depth of the copy that you wish. 
		/// If deepClone is set to true, all inner objects are cloned, otherwise 
		/// inner collections are just referenced, not logicaly connected.
		/// this will prevent us from loading useless objects.
		/// </summary>
		/// <param name="deepClone"></param>
		/// <returns></returns>
		public object Clone(Boolean deepClone)
		{
			return this.Clone(deepClone, false);
		}

		/// <summary>
		/// Creates a clone depending on the depth of the copy that you wish. 
		/// If deepClone is set to true, all inner objects are cloned, otherwise 
		/// inner collections are just referenced, not logicaly connected.
		/// this will prevent us from loading useless objects.
		/// </summary>
		/// <param name="deepClone"></param>
		/// <param name="clearId"></param>
		/// <returns></returns>
		public object Clone(Boolean deepClone, Boolean clearId)
		{
			DepartmentInfo clone = new DepartmentInfo();

			if (!clearId)
			{
				// With clearId the clone keeps Id 0, so it falls back to name-based equality.
				clone._id = this._id;
			}
			clone._name = this._name;
			clone._number = this._number;
			return clone;
		}
		#endregion
		#region Equals, GetHashCode
		/// <summary>Returns a String that represents the current Object.</summary>
		/// <returns>A String that represents the current Object.</returns>
		public override string ToString()
		{
			// The prefix keeps the type visible in debugging output; the Id is not included.
			return "DepartmentInfo:" + _name;
		}
		/// <summary>
		/// See <see cref="Object">Object</see>.
		/// </summary>
		/// <param name="obj">obj to compare agains</param>
		/// <returns>boolean indicating if they are equal or not</returns>
		public override bool Equals(object obj)
		{
			if (obj != null && obj is DepartmentInfo)
			{
				// Either side having Id 0 switches to comparing by Name, so an unsaved entry can
				// match a saved one of the same name.
				if (this.Id == 0 || ((DepartmentInfo)obj).Id == 0)
				{
					return this.Name == ((DepartmentInfo)obj).Name;
				}
				else
				{
					return this.Id == ((DepartmentInfo)obj).Id;
				}
			}
			return false;
		}
		/// <summary>Serves as a hash function for a particular type.</summary>
		/// <returns>A hash code for the current Object.</returns>
		public override int GetHashCode()
		{
			// Equals matches by Id or by Name depending on the Id values, so no field gives a hash
			// that agrees with it; a shared value keeps equal instances in the same bucket.
			return typeof(DepartmentInfo).GetHashCode();
		}

		#endregion
		#region IHasTextValue Members

		String IHasStringValue.StringValue
		{
			// Exposed only through the interface, so it is reachable only when the object is used
			// as IHasStringValue.
			get { return Name; }
		}

		#endregion
	}
    /// <summary>
    /// Collection of DepartmentInfo
    /// </summary>
	[Serializable()]
	public class DepartmentInfoCollection : BindingCollection<DepartmentInfo>, IClonableCollection
	{
		#region construction / initialization
        /// <summary>
        /// Constructor
        /// </summary>
		public DepartmentInfoCollection()
			: base()
		{

		}
        /// <summary>
        /// Constructor
        /// </summary>
		/// <param name="l"></param>
		public DepartmentInfoCollection(System.Collections.IList l) :
			base(new BaseDepartmentInfoCollection(l))
		{
		}

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="l"></param>
        /// <param name="maxCapacity"></param>
		public DepartmentInfoCollection(System.Collections.IList l, int maxCapacity) :
			base(new BaseDepartmentInfoCollection(l, maxCapacity))
		{
			
		}
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="l"></param>
        /// <param name="source"></param>
        /// <param name="targetFieldName"></param>
		public DepartmentInfoCollection(System.Collections.IList l, object source, string targetFieldName)
			: base(new BaseDepartmentInfoCollection(l, source, targetFieldName))
		{
		}
		#endregion


		#region public member

		#region Clone

        /// <summary>
        /// Clone this instance
        /// </summary>
        /// <returns>DepartmentInfoCollection</returns>
		public object Clone()
		{
			return this.Clone(true);
		}

        /// <summary>
        /// Clone this instance
        /// </summary>
        /// <param name="deepClone"></param>
        /// <returns>DepartmentInfoCollection</returns>
		public object Clone(Boolean deepClone)
		{
			DepartmentInfoCollection clone = new DepartmentInfoCollection();
			// The collection settings are copied first so the clone behaves like the original
			// while items are added.
			clone._bomCollection._maxCapacity = this._bomCollection._maxCapacity;
			clone._bomCollection._source = this._bomCollection._source;
			clone._bomCollection._targetFieldName = this._bomCollection._targetFieldName;

			foreach (DepartmentInfo obj in this)
			{
				clone.Add((DepartmentInfo)obj.Clone(deepClone));
			}

			return clone;
		}
		#endregion

		/// <summary>
		/// Placeholder entry named after the given key string, standing in where no real department
		/// exists.
		/// </summary>
		public override object GetNullRepresentation(String keyString)
		{
			DepartmentInfo nullObject = new DepartmentInfo(keyString);
			return nullObject;
		}

        /// <summary>
        /// Find the DepartmentInfo by Id
        /// </summary>
        /// <param name="id">The Id</param>
        /// <returns>DepartmentInfo</returns>
        public DepartmentInfo FindDepartmentInfo(Int32 id)
        {           
            // Linear search that returns the first match; with duplicate Ids the later ones are
            // never returned, and no match gives null.
            foreach (DepartmentInfo info in this)
            {
                if (info.Id == id)
                {
                    return info;
                }
            }
            return null;
        }
        /// <summary>
        /// Find the DepartmentInfo by Name
        /// </summary>
        /// <param name="name">The Name</param>
        /// <returns>DepartmentInfo</returns>
        public DepartmentInfo FindDepartmentInfoByName(String name)
        {
            foreach (DepartmentInfo info in this)
            {
                // The comparison is case-sensitive, and a null name matches an entry whose Name is
                // null.
                if (String.Compare(info.Name, name, false) == 0)
                {
                    return info;
                }
            }
            return null;
        }
        /// <summary>
        /// Find the DepartmentInfo by Number
        /// </summary>
        /// <param name="number">The Number</param>
        /// <returns>DepartmentInfo</returns>
        public DepartmentInfo FindDepartmentInfoByNumber(String number)
        {
            foreach (DepartmentInfo info in this)
            {
                // Case-sensitive as well; the first department with that Number wins.
                if (String.Compare(info.Number, number, false) == 0)
                {
                    return info;
                }
            }
            return null;
        }

		#endregion
	}


	/// <summary>This class is the storage for 
	/// <see cref="DepartmentInfo"/> objects in a BOMCollection.</summary>
	[Serializable()]
	class BaseDepartmentInfoCollection : BOMCollection<DepartmentInfo>
	{
		#region construction / initialization
		/// <summary>
		/// Default Constructor.
		/// </summary>
		internal BaseDepartmentInfoCollection()
			: base()
		{

		}
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="l">List to add.</param>
		internal BaseDepartmentInfoCollection(System.Collections.IList l)
			: base(l)
		{
		}
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="l">List containing objects to be added.</param>
		/// <param name="maxCapacity">max capacity indicator for the current collection.</param>
		internal BaseDepartmentInfoCollection(System.Collections.IList l, int maxCapacity) :
			base(l, maxCapacity)
		{

		}
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="l">List containing objects to be added.</param>
		/// <param name="source">source object.</param>
		/// <param name="targetFieldName">Field mapped on the object.</param>
		internal BaseDepartmentInfoCollection(System.Collections.IList l, object source, string targetFieldName) :
			base(l, source, targetFieldName)
		{
		}

		#endregion
	}

}
