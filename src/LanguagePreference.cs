using System;

namespace BrariVan.Core.BOM
{
	/// <summary>
	/// Provides a list of common and supported language preference options.
	/// </summary>
	[Serializable]
	public enum LanguagePreference
	{
		/// <summary>
		/// Represents an unspecified or unknown preference.
		/// </summary>
		None = 0,

		/// <summary>
		/// Identifies the language and regional attributes for English (United States).  Culture short name "en-US".
		/// </summary>
		enUS = 1,

        /// <summary>
        /// Identifies the language and regional attributes for French.  Culture short name "fr".
        /// </summary>
        fr = 2,

        /// <summary>
        /// Identifies the language and regional attributes for Portuguese (Brazil).  Culture short name "pt-BR".
        /// </summary>
        ptBR = 3,

		/// <summary>
		/// Identifies the language and regional attributes for German (Germany).  Culture short name "de-DE".
		/// </summary>
		deDE = 4,
		/// <summary>
		/// Identifies the language and regional attributes for Spanish.  Culture Short Name "es".
		/// </summary>
		es = 5

	}
}
