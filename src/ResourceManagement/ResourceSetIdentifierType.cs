using System;
using NHibernate;
using NHibernate.UserTypes;
using NHibernate.Engine;
using NHibernate.Type;
using System.Data;
using System.Data.Common;

namespace BrariVan.Core.BOM.ResourceManagement
{
	/// <summary>
	/// User type used by nhibernate to map the culture name and resource library id to the ResourceSetIdentifier
	/// composite key.
	/// </summary>
	public class ResourceSetIdentifierType : ICompositeUserType
	{
		/// <summary>
		/// Property names.
		/// </summary>
		public string[] PropertyNames
		{
			get
			{
				// The order of these names fixes the property indexes used by GetPropertyValue and
				// SetPropertyValue and the column order in NullSafeGet and NullSafeSet, so all
				// must change together.
				return new string[] { "ResourceLibraryId", "CultureName" };
			}
		}

		/// <summary>
		/// Property types of the supplied property names (NHIbernate Types/Intrinsic types).
		/// </summary>
		public NHibernate.Type.IType[] PropertyTypes
		{
			get
			{
				// The types line up by index with PropertyNames: the library id is Int32 and the
				// culture name is String.
				return new NHibernate.Type.IType[] { NHibernateUtil.Int32, NHibernateUtil.String };
			}
		}

		/// <summary>
		/// Returns the value of the property with the given index.
		/// </summary>
		/// <param name="component">ResourceSetIdentifier object.</param>
		/// <param name="property">Index of the property name.</param>
		/// <returns>Value of the property.</returns>
		public object GetPropertyValue(object component, int property)
		{
			// A component that is not a ResourceSetIdentifier makes this null and the property
			// read throws.
			ResourceSetIdentifier dilb = component as ResourceSetIdentifier;

			switch (property)
			{
				case 0:
					{
						return dilb.ResourceLibraryId;
					}
				case 1:
					{
						return dilb.CultureName;
					}
			}

			// Any index other than 0 or 1 yields null.
			return null;
		}

		/// <summary>
		/// Sets the value of the property with the given index.
		/// </summary>
		/// <param name="component">ResourceSetIdentifier object.</param>
		/// <param name="property">Index of the property name.</param>
		/// <param name="value">Value of the property.</param>
		public void SetPropertyValue(object component, int property, object value)
		{
			ResourceSetIdentifier dilb = component as ResourceSetIdentifier;

			switch (property)
			{
				case 0:
					// Convert.ToInt32 turns a null value into 0, so a missing library id becomes
					// library 0.
					dilb.ResourceLibraryId = Convert.ToInt32(value);
					break;
				case 1:
					// Convert.ToString turns a null value into an empty string, not null, so a
					// culture name set through this path is never null.
					dilb.CultureName = Convert.ToString(value);
					break;
			}
		}

		/// <summary>
		/// Type of the class.
		/// </summary>
		public Type ReturnedClass
		{
			get
			{
				return typeof(ResourceSetIdentifier);
			}
		}

		#region UserType Members

		#region IUserType Members

		/// <summary>
		/// Type used by Hibernate to represent the underlying type of this user type.
		/// </summary>
		public Type ReturnedType
		{
			get { return typeof(ResourceSetIdentifier); }
		}

		/// <summary>
		/// Equals objects.
		/// </summary>
		/// <param name="x">ResourceSetIdentifier.</param>
		/// <param name="y">ResourceSetIdentifier.</param>
		/// <returns>true if they are equal, else false.</returns>
		public bool Equals(object x, object y)
		{
			if (x == null && y == null)
			{
				return true;
			}

			ResourceSetIdentifier rsix = x as ResourceSetIdentifier;
			ResourceSetIdentifier rsiy = y as ResourceSetIdentifier;

			if (rsix == null || rsiy == null)
			{
				return false;
			}

			// Culture name is compared first with ordinal string equality, then the library id;
			// both must match.
			if (string.Equals(rsix.CultureName, rsiy.CultureName))
			{
				return rsix.ResourceLibraryId.Equals(rsiy.ResourceLibraryId);
			}

			return false;
		}

		/// <summary>
		/// Retrieve an instance of the mapped class (ResourceSetIdentifier) from a
		/// data reader.
		/// </summary>
		/// <param name="rs">IDataReader.</param>
		/// <param name="names">the column names.</param>
		/// <param name="session"></param>
		/// <param name="owner">the containing entity.</param>
		/// <returns>the identifier, or null if no culture name was found.</returns>
		public object NullSafeGet(DbDataReader rs, string[] names, NHibernate.Engine.ISessionImplementor session, object owner)
		{
			// The column value is cast straight to int, so a null library id column would fail the
			// cast.
			int val0 = (int)NHibernateUtil.Int32.NullSafeGet(rs, names[0], session);
			string val1 = (string)NHibernateUtil.String.NullSafeGet(rs, names[1], session);

			//if the culture name is null, then nothing was found in the db
			//so this is just an empty value
			if (val1 == null)
			{
				return null;
			}

			// Properties are set after construction, so the resulting identifier holds the same
			// values as the two columns read.
			ResourceSetIdentifier dilb = new ResourceSetIdentifier() { CultureName = val1, ResourceLibraryId = val0 };

			return dilb;
		}

		/// <summary>
		/// Write an instance of the mapped class (ResourceSetIdentifier) to a prepared command.
		/// <para>Handles null values as well.</para>
		/// </summary>
		/// <param name="cmd">IDbCommand.</param>
		/// <param name="value">ResourceSetIdentifier.</param>
		/// <param name="index">Starting parameter index.</param>
		/// <param name="settable"> The columns to be updated.</param>
		/// <param name="session"></param>
		public void NullSafeSet(DbCommand cmd, object value, int index, bool[] settable, NHibernate.Engine.ISessionImplementor session)
		{
			ResourceSetIdentifier dilb = value as ResourceSetIdentifier;

			// A null identifier is written as library id 0 and a null culture name rather than
			// skipped.
			if (dilb == null)
			{
				dilb = new ResourceSetIdentifier();
			}

			NHibernateUtil.Int32.NullSafeSet(cmd, dilb.ResourceLibraryId, index, session);
			// The culture name goes in the parameter right after the library id, matching the
			// order of PropertyNames.
			NHibernateUtil.String.NullSafeSet(cmd, dilb.CultureName, index + 1, session);
		}

		/// <summary>
		/// This method is called when assembling the cache entries into
		/// the new objects during a Get.
		/// </summary>
		/// <param name="cached">the object to be cached.</param>
		/// <param name="session">the session.</param>
		/// <param name="owner">the owner of the cached object.</param>
		/// <returns>a copy of the cached identifier.</returns>
		public object Assemble(object cached, NHibernate.Engine.ISessionImplementor session, object owner)
		{
			// The cache holds copies, so objects taken from or put into the cache never share an
			// instance with live entities.
			return DeepCopy(cached);
		}

		/// <summary>
		/// This method is called when the object is put into the cache.
		/// </summary>
		/// <param name="value">the object to be cached.</param>
		/// <param name="session">the session.</param>
		/// <returns>a cachable representation of the object.</returns>
		public object Disassemble(object value, NHibernate.Engine.ISessionImplementor session)
		{
			return DeepCopy(value);
		}

		/// <summary>
		/// Return a deep copy of the persistent state. A new identifier is created with the
		/// resource library id and culture name of the original object.
		/// </summary>
		/// <param name="value">the object to be cloned, should be a ResourceSetIdentifier.</param>
		/// <returns>the cloned object.</returns>
		public object DeepCopy(object value)
		{
			if (value == null)
			{
				return null;
			}

			ResourceSetIdentifier rsx = value as ResourceSetIdentifier;
			if (rsx == null)
			{
				return null;
			}

			// A non-identifier value gives null rather than an exception; a real identifier is
			// copied field by field.
			ResourceSetIdentifier rsix = new ResourceSetIdentifier() { ResourceLibraryId = rsx.ResourceLibraryId, CultureName = rsx.CultureName };

			return rsix;
		}

		/// <summary>
		/// Are instances of this class mutable.
		/// </summary>
		public bool IsMutable
		{
			// Reported as immutable, which is why Replace can hand back the original during a
			// merge.
			get { return false; }
		}

		/// <summary>
		/// During the merge operation, this method is used on each property and each collection.
		/// The returned object will be used in the merged entity. Since the type is not mutable,
		/// the original value is returned.
		/// </summary>
		/// <param name="original">the value from the detached entity being merged.</param>
		/// <param name="target">the value in the managed entity.</param>
		/// <param name="session"></param>
		/// <param name="owner">the managed entity.</param>
		/// <returns>the value to be merged.</returns>
		public object Replace(object original, object target, NHibernate.Engine.ISessionImplementor session, object owner)
		{
			return original;
		}
		#endregion // IUserType members

		#region ICompositeUserType Members

		/// <summary>
		/// Gets the hash code for the given identifier.
		/// </summary>
		/// <param name="x">ResourceSetIdentifier.</param>
		/// <returns>Hash code for the identifier.</returns>
		public int GetHashCode(object x)
		{
			// Delegates to the identifier's own hash, which combines library id and culture name.
			return x == null ? 0 : x.GetHashCode();
		}
		#endregion // ICompositeUserType Members

		#endregion // UserType Members
	}
}
