/*
 * Read-only record of one change-log entry: who made it, when, which key it touched, the
 * operation, and old and new values kept in separate int, string, date and text pairs. Fields are
 * exposed only through getters, and the single constructor sets nothing. Two properties turn raw
 * stored codes into enums and return Unknown for anything they don't recognize. All dates are
 * returned converted to local time.
 */
using System;

namespace BrariVan.Core.BOM
{
    [Serializable()]
    public class AutoLogEntry
    {
        #region Fields

        private AutoLogEntryIdentifier _identifier;
        private Int32 _searchKey;
        private Int32 _pkValue;
        /// <summary>
        /// Raw one-character operation code, decoded by InsertUpdateDeleteCode.
        /// </summary>
        private Char _insertUpdateDeleteCode;
        /// <summary>
        /// Nullable, so an entry may have no transaction id.
        /// </summary>
        private Nullable<Int32> _dbChangeLogTransactionId;
        private Nullable<Int32> _activitySystemResourceId;
        private String _principalName;
        private DateTime _createdTime;
        private Boolean _hasConvenienceValue;
        /// <summary>
        /// Raw type name string, decoded by DbChangeLogDataType.
        /// </summary>
        private String _dbChangeLogDataType;
        private Nullable<Int32> _intValueOld;
        private Nullable<Int32> _intValueNew;
        private String _stringValueOld;
        private String _stringValueNew;
        private DateTime _dateValueOld;
        private DateTime _dateValueNew;
        private String _textValueOld;
        private String _textValueNew;

        #endregion // Fields

        #region Constructors

        public AutoLogEntry() { }
        
        #endregion

        #region Public Properties
        
        public AutoLogEntryIdentifier Identifier
        {
            get { return _identifier; }
        }

        public Int32 SearchKey
        {
            get { return _searchKey; }
        }

        public Int32 PkValue
        {
            get { return _pkValue; }
        }

        public InsertUpdateDeleteCodeType InsertUpdateDeleteCode
        {
            get
            {
                // Matching is exact and case-sensitive: 'U' gives Update, while 'u' or an unset
                // '\0' gives Unknown.
                if ('I'.Equals(_insertUpdateDeleteCode))
                    return InsertUpdateDeleteCodeType.Insert;
                else if ('U'.Equals(_insertUpdateDeleteCode))
                    return InsertUpdateDeleteCodeType.Update;
                else if ('D'.Equals(_insertUpdateDeleteCode))
                    return InsertUpdateDeleteCodeType.Delete;
                else
                    return InsertUpdateDeleteCodeType.Unknown;
            }
        }

        public Nullable<Int32> DbChangeLogTransactionId
        {
            get { return _dbChangeLogTransactionId; }
        }

        public Nullable<Int32> ActivitySystemResourceId
        {
            get { return _activitySystemResourceId; }
        }

        public String PrincipalName
        {
            get { return _principalName; }
        }

        public DateTime CreatedTime
        {
            // ToLocalTime treats a Kind of Utc or Unspecified as UTC and converts it. A value
            // whose Kind is Local comes back unchanged.
            get { return _createdTime.ToLocalTime(); }
        }

        public Boolean HasConvenienceValue
        {
            get { return _hasConvenienceValue; }
        }

        /// <summary>
        /// The property has the same name as the enum type, so inside the getter the enum is
        /// written with its full namespace.
        /// </summary>
        public DbChangeLogDataType DbChangeLogDataType
        {
            get
            {
                // The comparisons are case-sensitive and "INT".Equals(null) is false, so a null, a
                // lowercase "int" or any unlisted type name gives Unknown.
                if ("INT".Equals(_dbChangeLogDataType))
                    return BrariVan.Core.BOM.DbChangeLogDataType.Integer;
                else if ("VARCHAR".Equals(_dbChangeLogDataType))
                    return BrariVan.Core.BOM.DbChangeLogDataType.String;
                else if ("TEXT".Equals(_dbChangeLogDataType))
                    return BrariVan.Core.BOM.DbChangeLogDataType.Text;
                else if ("DATE".Equals(_dbChangeLogDataType))
                    return BrariVan.Core.BOM.DbChangeLogDataType.DateTime;
                else
                    return BrariVan.Core.BOM.DbChangeLogDataType.Unknown;
            }
        }

        public Nullable<Int32> IntValueOld
        {
            get { return _intValueOld; }
        }

        public Nullable<Int32> IntValueNew
        {
            get { return _intValueNew; }
        }

        public String StringValueOld
        {
            get { return _stringValueOld; }
        }

        public String StringValueNew
        {
            get { return _stringValueNew; }
        }

        public DateTime DateValueOld
        {
            // Unlike the int values, these dates are not nullable, so an unset value is
            // DateTime.MinValue before conversion.
            get { return _dateValueOld.ToLocalTime(); }
        }

        public DateTime DateValueNew
        {
            get { return _dateValueNew.ToLocalTime(); }
        }

        public String TextValueOld
        {
            get { return _textValueOld; }
        }

        public String TextValueNew
        {
            get { return _textValueNew; }
        }

		#endregion // Public Properties
		
		#region Overriden Methods

		public override String ToString()
		{
			// Identifier is joined through its ToString. A null identifier gives just
			// "AutoLogEntry:".
			return "AutoLogEntry:" + Identifier;
		}

		#endregion // Overriden Methods
    }
}
