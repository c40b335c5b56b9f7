using System;
using System.Reflection;

namespace BrariVan.Framework.ErrorHandling
{
	/// <summary>
	/// An error's code. Each code is a static field of an ErrorCode class, and the field's
	/// DefaultErrorMessageAttribute gives its message.
	/// </summary>
	[Serializable]
	public class ErrorCode
	{
		private readonly string _code;

		protected ErrorCode(string code)
		{
			_code = code;
		}

		[DefaultErrorMessage("The configuration of a component is not valid.")]
		public static readonly ErrorCode ConfigurationError = new ErrorCode("Framework.ErrorHandling.001");

		[DefaultErrorMessage("An object parameter that must have a value was null.")]
		public static readonly ErrorCode NullObjectParameter = new ErrorCode("Framework.ErrorHandling.002");

		public string Code
		{
			get { return _code; }
		}

		/// <summary>
		/// The message of the field that holds this code; null if it has none.
		/// </summary>
		public string DefaultMessage
		{
			get
			{
				foreach (FieldInfo codeField in GetType().GetFields(BindingFlags.Public | BindingFlags.Static))
				{
					if (codeField.GetValue(null) is ErrorCode code && code.Code == Code)
					{
						DefaultErrorMessageAttribute attribute = codeField.GetCustomAttribute<DefaultErrorMessageAttribute>();
						if (attribute != null)
							return attribute.Message;
					}
				}
				return null;
			}
		}
	}
}
