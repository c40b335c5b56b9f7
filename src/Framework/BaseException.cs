using System;
using System.Runtime.Serialization;

namespace BrariVan.Framework.ErrorHandling
{
	/// <summary>
	/// An exception that carries an error code; its message is the code's default message filled
	/// with the parameters.
	/// </summary>
	[Serializable]
	public class BaseException : Exception
	{
		private readonly ErrorCode _errorCode;

		public BaseException() { }

		public BaseException(ErrorCode code, params object[] parameters)
			: base(FormatMessage(code, parameters))
		{
			_errorCode = code;
		}

		public BaseException(Exception wrappedException, ErrorCode code, params object[] parameters)
			: base(FormatMessage(code, parameters), wrappedException)
		{
			_errorCode = code;
		}

		public BaseException(Exception wrappedException)
			: base(wrappedException == null ? null : wrappedException.Message, wrappedException) { }

		protected BaseException(SerializationInfo info, StreamingContext context) { }

		public ErrorCode ErrorCode
		{
			get { return _errorCode; }
		}

		private static string FormatMessage(ErrorCode code, object[] parameters)
		{
			string message = code == null ? null : code.DefaultMessage;
			if (message == null)
				return code == null ? null : code.Code;
			return parameters == null || parameters.Length == 0 ? message : string.Format(message, parameters);
		}
	}
}
