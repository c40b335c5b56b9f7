using System;

namespace BrariVan.Framework.ErrorHandling
{
	/// <summary>
	/// The message of an error code, a format that the exception's parameters fill.
	/// </summary>
	[AttributeUsage(AttributeTargets.Field)]
	public sealed class DefaultErrorMessageAttribute : Attribute
	{
		private readonly string _message;

		public DefaultErrorMessageAttribute(string message)
		{
			_message = message;
		}

		public string Message
		{
			get { return _message; }
		}
	}
}
