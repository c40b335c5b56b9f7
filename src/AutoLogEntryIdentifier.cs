namespace BrariVan.Core.BOM
{
    using System;

    /// <summary>
    /// Internal identifier class for auto log entries.
    /// </summary>
    [Serializable()]
    public class AutoLogEntryIdentifier
    {
        #region Constructors

        /// <summary>
        /// Creates a new instance of <see cref="AutoLogEntryIdentifier"/>.
        /// </summary>
        public AutoLogEntryIdentifier() : base()
        {
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Gets or sets the name of the table containing the underlying record.
        /// </summary>
        public String PkTableName
        {
            get { return _pkTableName; }
            set { _pkTableName = value; }
        }

        /// <summary>
        /// Gets or sets the name of the column for the record's id.
        /// </summary>
        public String PkColumnName
        {
            get { return _pkColumnName; }
            set { _pkColumnName = value; }
        }

        /// <summary>
        /// Gets or sets the table name of the field with the log entry.
        /// </summary>
        public String TableName
        {
            get { return _tableName; }
            set { _tableName = value; }
        }

        /// <summary>
        /// Gets or sets the column name of the field with the log entry.
        /// </summary>
        public String ColumnName
        {
            get { return _columnName; }
            set { _columnName = value; }
        }

        /// <summary>
        /// Gets or sets the id of the underlying DbChangeLog record.
        /// </summary>
        public Int32 DbChangeLogId
        {
            get { return _dbChangeLogId; }
            set { _dbChangeLogId = value; }
        }
        #endregion

        #region Public Methods

        public override string ToString()
        {
            return String.Concat("AutoLogEntryIdentifier:", this.DbChangeLogId, ":", this.PkTableName, ":", this.PkColumnName, ":", this.TableName, ":", this.ColumnName);
        }

        /// <summary>
        /// Two identifiers are equal only when the change-log id and all four names match with
        /// ordinal string comparison. A null name equals only another null name.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;

            AutoLogEntryIdentifier entryIdentifier = obj as AutoLogEntryIdentifier;

            if (entryIdentifier == null)
                return false;

            // These checks reject a null name on this side against a non-null one on the other;
            // the reverse case is left to String.Equals below.
            if (this.PkTableName == null && entryIdentifier.PkTableName != null)
                return false;

            if (this.PkColumnName == null && entryIdentifier.PkColumnName != null)
                return false;

            if (this.TableName == null && entryIdentifier.TableName != null)
                return false;

            if (this.ColumnName == null && entryIdentifier.ColumnName != null)
                return false;

            return (this.DbChangeLogId.Equals(entryIdentifier.DbChangeLogId) && String.Equals(this.PkTableName, entryIdentifier.PkTableName) && String.Equals(this.PkColumnName, entryIdentifier.PkColumnName) && String.Equals(this.TableName, entryIdentifier.TableName) && String.Equals(this.ColumnName, entryIdentifier.ColumnName));
        }

        /// <summary>
        /// Nulls hash to 0, matching Equals, which treats two null names as equal. The parts are
        /// summed, so two identifiers with the same fields swapped between names hash alike.
        /// </summary>
        public override int GetHashCode()
        {
            int det1 = 0;
            int det2 = 0;
            int det3 = 0;
            int det4 = 0;
            int det5 = 0;

            det1 = this.DbChangeLogId.GetHashCode();

            if (PkTableName != null)
                det2 = this.PkTableName.GetHashCode();

            if (PkColumnName != null)
                det3 = this.PkColumnName.GetHashCode();

            if (TableName != null)
                det4 = this.TableName.GetHashCode();

            if (ColumnName != null)
                det5 = this.ColumnName.GetHashCode();

            // The sum may overflow; C# integer arithmetic wraps here unless checked arithmetic is
            // enabled, so large hashes just wrap around.
            return det1 + det2 + det3 + det4 + det5;
        }
        #endregion

        #region Private Fields
        private String _pkTableName;
        private String _pkColumnName;
        private String _tableName;
        private String _columnName;
        private Int32 _dbChangeLogId;
        #endregion
    }
}
