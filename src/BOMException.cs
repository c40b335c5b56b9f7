using System;
using System.Runtime.Serialization;

using BrariVan.Framework.ErrorHandling;

namespace BrariVan.Core.BOM
{
    /// <summary>
    /// BOMException base class.
    /// </summary>
	[Serializable()]
    public class BOMException : BaseException
    {
        /// <summary>
        /// Initializes a new instance of the BrariVan.Core.BOM.BOMException class.
        /// </summary>
        public BOMException() : base() { }

        /// <summary>
        /// Initializes a new instance of the BrariVan.Core.BOM.BOMException class with a specified error code and parameters.
        /// </summary>
        public BOMException(ErrorCode code, params object[] parameters) : base(code, parameters) { }

        /// <summary>
        /// Initializes a new instance of the BrariVan.Core.BOM.BOMException class with a specified exception,  error code and parameters.
        /// </summary>
        public BOMException(Exception wrappedException, ErrorCode code, params object[] parameters) : base(wrappedException, code, parameters) { }

        /// <summary>
        /// Initializes a new instance of the BrariVan.Core.BOM.BOMException class with a specified exception.
        /// </summary>
        public BOMException(Exception wrappedException) : base(wrappedException) { }

        #region .NET Framework-Required Constructors

        /// <summary>
        /// Initializes a new instance of the BrariVan.Core.BOM.BOMException class with serialized data.
        /// </summary>
        protected BOMException(SerializationInfo info, StreamingContext context) : base(info, context) { }

        #endregion

    }

    /// <summary>
    /// Thrown when a collection with a fixed capacity receives too many items.
    /// </summary>
	[Serializable()]
    public class CollectionCapacityExceededException : BOMException
    {
        /// <summary>
        /// Initializes a new instance of the BrariVan.Core.BOM.CollectionCapacityExceededException class.
        /// </summary>
        public CollectionCapacityExceededException() : base() { }

        /// <summary>
        ///  Initializes a new instance of the BrariVan.Core.BOM.CollectionCapacityExceededException class with a specified error code.
        /// </summary>
        public CollectionCapacityExceededException(ErrorCode code, params object[] parameters) : base(code, parameters) { }

        /// <summary>
        ///  Initializes a new instance of the BrariVan.Core.BOM.CollectionCapacityExceededException class with a specified exception and error code.
        /// </summary>
        public CollectionCapacityExceededException(Exception wrappedException, ErrorCode code, params object[] parameters) : base(wrappedException, code, parameters) { }

        /// <summary>
        ///  Initializes a new instance of the BrariVan.Core.BOM.CollectionCapacityExceededException class with a specified exception.
        /// </summary>
        public CollectionCapacityExceededException(Exception wrappedException) : base(wrappedException) { }

        #region .NET Framework-Required Constructors

        /// <summary>
        /// Initializes a new instance of the BrariVan.Core.BOM.CollectionCapacityExceededException class with serialized data.
        /// </summary>
        protected CollectionCapacityExceededException(SerializationInfo info, StreamingContext context) : base(info, context) { }

        #endregion
    }
}
