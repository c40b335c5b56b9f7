/*
 * Maps an AutoLogEntryIdentifier onto five columns for NHibernate through the ICompositeUserType
 * contract. Every member relies on one fixed property order: DbChangeLogId, PkTableName,
 * PkColumnName, TableName, ColumnName. PropertyNames and PropertyTypes declare that order,
 * GetPropertyValue and SetPropertyValue index by it, NullSafeGet reads its column names in it, and
 * NullSafeSet binds parameters from index to index + 4 in it, so reordering or adding a property
 * means changing all of these together. Caching and merging go through DeepCopy, and equality and
 * hashing compare the same five values as the identifier class itself.
 */
using System;
using System.Data;
using System.Data.Common;
using NHibernate;
using NHibernate.Engine;
using NHibernate.Type;
using NHibernate.UserTypes;

namespace BrariVan.Core.BOM
{
    /// <summary>
    /// Describes how to persist this composite type when Hibernate accesses it.
    /// </summary>
    public class AutoLogEntryIdentifierType : ICompositeUserType
    {
        #region Implementation of ICompositeUserType

        /// <summary>
        /// Each position in this array is the property index used by GetPropertyValue and
        /// SetPropertyValue and the position of the column in NullSafeGet and NullSafeSet;
        /// PropertyTypes must list the matching NHibernate type at the same position.
        /// </summary>
        public string[] PropertyNames => new string[] { "DbChangeLogId", "PkTableName", "PkColumnName", "TableName", "ColumnName" };

        public IType[] PropertyTypes => new IType[] { NHibernateUtil.Int32, NHibernateUtil.String, NHibernateUtil.String, NHibernateUtil.String, NHibernateUtil.String };

        public object GetPropertyValue(object component, int property)
        {
            AutoLogEntryIdentifier value = component as AutoLogEntryIdentifier;

            // Indexes follow PropertyNames, and any index outside 0 to 4 falls through to the null
            // return below.
            switch (property)
            {
                case 0:
                    {
                        return value.DbChangeLogId;
                    }
                case 1:
                    {
                        return value.PkTableName;
                    }
                case 2:
                    {
                        return value.PkColumnName;
                    }
                case 3:
                    {
                        return value.TableName;
                    }
                case 4:
                    {
                        return value.ColumnName;
                    }
            }
            return null;
        }

        public void SetPropertyValue(object component, int property, object value)
        {
            AutoLogEntryIdentifier value1 = component as AutoLogEntryIdentifier;
            // Convert.ToInt32 turns a null value into 0 and Convert.ToString turns null into an
            // empty string, so a string property set through here ends up empty rather than null,
            // unlike one read by NullSafeGet.
            switch (property)
            {
                case 0:
                    {
                        value1.DbChangeLogId = Convert.ToInt32(value);
                        break;
                    }
                case 1:
                    {
                        value1.PkTableName = Convert.ToString(value);
                        break;
                    }
                case 2:
                    {
                        value1.PkColumnName = Convert.ToString(value);
                        break;
                    }
                case 3:
                    {
                        value1.TableName = Convert.ToString(value);
                        break;
                    }
                case 4:
                    {
                        value1.ColumnName = Convert.ToString(value);
                        break;
                    }
            }
        }

        public Type ReturnedClass => typeof(AutoLogEntryIdentifier);

        public new Type ReturnedType => typeof(AutoLogEntryIdentifier);

        public new bool Equals(object x, object y)
        {
            // Two nulls are equal and a null against a non-null is not; otherwise the five values
            // are compared just as AutoLogEntryIdentifier.Equals does, so both notions of equality
            // agree.
            if (x == null && y == null)
            {
                return true;
            }
            AutoLogEntryIdentifier id1 = x as AutoLogEntryIdentifier;
            AutoLogEntryIdentifier id2 = y as AutoLogEntryIdentifier;
            if (id1 == null || id2 == null)
                return false;
            return id1.DbChangeLogId.Equals(id2.DbChangeLogId) && String.Equals(id1.PkTableName, id2.PkTableName) && String.Equals(id1.PkColumnName, id2.PkColumnName) && String.Equals(id1.TableName, id2.TableName) && String.Equals(id1.ColumnName, id2.ColumnName);
        }

        /// <summary>
        /// The names array holds the column aliases in PropertyNames order: names[0] is read as the
        /// id and names[1] to names[4] as the four strings.
        /// </summary>
        public object NullSafeGet(DbDataReader rs, string[] names, ISessionImplementor session, object owner)
        {
            Int32 dbChangeLogId = (int)NHibernateUtil.Int32.NullSafeGet(rs, names[0], session);
            String pkTableName = (string)NHibernateUtil.String.NullSafeGet(rs, names[1], session);
            String pkColumnName = (string)NHibernateUtil.String.NullSafeGet(rs, names[2], session);
            String tableName = (string)NHibernateUtil.String.NullSafeGet(rs, names[3], session);
            String columnName = (string)NHibernateUtil.String.NullSafeGet(rs, names[4], session);
            return new AutoLogEntryIdentifier
            {
                DbChangeLogId = dbChangeLogId,
                PkTableName = pkTableName,
                PkColumnName = pkColumnName,
                TableName = tableName,
                ColumnName = columnName
            };
        }

        public void NullSafeSet(DbCommand cmd, object value, int index, bool[] settable, ISessionImplementor session)
        {
            // A null or foreign value is written as a fresh identifier, with id 0 and four unset
            // strings, so five parameters are still bound; with index 3, for example, the id goes
            // to parameter 3 and ColumnName to parameter 7.
            var autoLogEntryIdentifier = value as AutoLogEntryIdentifier ?? new AutoLogEntryIdentifier();
            NHibernateUtil.Int32.NullSafeSet(cmd, autoLogEntryIdentifier.DbChangeLogId, index, session);
            NHibernateUtil.String.NullSafeSet(cmd, autoLogEntryIdentifier.PkTableName, index + 1, session);
            NHibernateUtil.String.NullSafeSet(cmd, autoLogEntryIdentifier.PkColumnName, index + 2, session);
            NHibernateUtil.String.NullSafeSet(cmd, autoLogEntryIdentifier.TableName, index + 3, session);
            NHibernateUtil.String.NullSafeSet(cmd, autoLogEntryIdentifier.ColumnName, index + 4, session);
        }

        /// <summary>
        /// Cache entries are stored and restored as separate copies, so the cached object and the
        /// one handed to the session never share an instance.
        /// </summary>
        public object Assemble(object cached, ISessionImplementor session, object owner)
        {
            return DeepCopy(cached);
        }

        public object Disassemble(object value, ISessionImplementor session)
        {
            return DeepCopy(value);
        }

        public new object DeepCopy(object value)
        {
            if (null == value)
            {
                return null;
            }

            // Anything that is not an AutoLogEntryIdentifier copies to null rather than throwing.
            if (!(value is AutoLogEntryIdentifier))
            {
                return null;
            }

            AutoLogEntryIdentifier entryIdentifier = (AutoLogEntryIdentifier)value;

            // Strings are immutable in .NET, so copying their references still gives a fully
            // separate identifier.
            return new AutoLogEntryIdentifier()
            {
                DbChangeLogId = entryIdentifier.DbChangeLogId,
                PkTableName = entryIdentifier.PkTableName,
                PkColumnName = entryIdentifier.PkColumnName,
                TableName = entryIdentifier.TableName,
                ColumnName = entryIdentifier.ColumnName
            };
        }

        public bool IsMutable => false;

        /// <summary>
        /// Merging yields a new copy of the original and does not update target in place.
        /// </summary>
        public object Replace(object original, object target, ISessionImplementor session, object owner) => DeepCopy(original);

        /// <summary>
        /// Delegates to AutoLogEntryIdentifier.GetHashCode, which sums the hashes of the same five
        /// values that Equals compares, so identifiers that are equal also hash alike.
        /// </summary>
        public new int GetHashCode(object x) => x == null ? 0 : x.GetHashCode();

        #endregion
    }
}
