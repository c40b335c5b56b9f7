/*
 * Lightweight technician record holding an Id, Name, Login and a Policy reference, built on
 * LazyPersistentObject with its own LazyLoaderHelper. Clone copies these fields and the inherited
 * session, optionally leaving Id at 0. Equality matches by Id or, while either Id is 0, by Name.
 * BaseTechnicianInfoCollection is an internal BOMCollection of these records.
 */
using System;

using BrariVan.Utility.Common;
using BrariVan.Utility.Filter;
using BrariVan.Core.DataAccess;

namespace BrariVan.Core.BOM.Administration
{
	#region TechnicianInfo
	[Serializable()]
	public class TechnicianInfo : LazyPersistentObject, IClonableBOMObject, IBOMInfoObjectWithId, IComboBoxObject, IHasStringValue
	{
  
		private LazyLoaderHelper helper = null;
  
		private int _id=0;
		private string _name=null;
		private Policy _policy=null;
		private string _login = null;
		// Default constructor for use by NHibernate and Xpo
		public TechnicianInfo()
		{
			helper = new LazyLoaderHelper(this);
		}
		public TechnicianInfo(string name) : this()
		{
			this._name = name;
		}
		public TechnicianInfo(string name, string login) : this(name)
		{
			this._login = login;
		}
    
		public override string ToString()
		{
			// Example: Id 0 and a null Name give "TechnicianInfo:0:", because concatenating null
			// adds nothing.
			return "TechnicianInfo:"+this.Id+":"+this.Name;
		}

		public virtual int Id
		{
			get{return  _id;}
		}
		public virtual string Name
		{
			get{return (_name);}
			set{_name = value;}
		}
    
		public virtual string Login
		{
			get { return _login; }
			set { _login = value; }
		}

		public object Clone()
		{
			return Clone(true);
		}
		public object Clone(bool deepClone)
		{
			return Clone(deepClone, false);
		}
		/// <summary>
		/// With clearId true the clone keeps Id 0, so Equals compares it by Name; the Policy
		/// reference is shared between source and clone.
		/// </summary>
		public object Clone(bool deepClone, bool clearId)
		{
			TechnicianInfo clone = new TechnicianInfo();
			if (!clearId)
			{
				clone._id = this._id;
			}

			clone._name = this._name;
			clone._policy = this._policy;
			// Copies the inherited session field so the clone refers to the same session object as
			// the source.
			clone._session = this._session;
      clone._login = this._login;
      

			return clone;
		}

    	public override bool Equals(object obj)
        {
			if (obj != null && obj is	TechnicianInfo)
			{
				// If the object hasn't gotten an Id yet we need to check equality on
				// the properties instead of the Id, since the Id would be 0 for multiple objects
				if (Id == 0 || ((TechnicianInfo)obj).Id == 0)
				{
					return Name == ((TechnicianInfo)obj).Name;
				}
        else
        {
          return Id == ((TechnicianInfo)obj).Id;
        }
			}
			return false;
		}
    
    	public override int GetHashCode()
		{
			return 0;
		}




		#region IHasStringValue Members

		/// <summary>
		/// Explicit implementation: StringValue is reachable only through an IHasStringValue
		/// reference and returns Name.
		/// </summary>
		string IHasStringValue.StringValue
		{
			get { return Name; }
		}

		#endregion
    
  
  
	}


	[Serializable()]
	class BaseTechnicianInfoCollection : BOMCollection<TechnicianInfo>
	{
		internal BaseTechnicianInfoCollection() {}
		internal BaseTechnicianInfoCollection(System.Collections.IList l):base(l) {}
		internal BaseTechnicianInfoCollection(System.Collections.IList l, int maxCapacity):base (l, maxCapacity) {}
		internal BaseTechnicianInfoCollection(System.Collections.IList l,object source, string targetFieldName):base (l,source,targetFieldName) {}
	}
	#endregion
}
