namespace BrariVan.Core.BOM
{
    /// <summary>
    /// Maps LanguagePreference values to culture names and language codes. English is the fallback
    /// for any unmapped value.
    /// </summary>
    public static class LanguagePreferenceHelper
    {
        #region Constants
        public const string EnglishCultureName = "en-US";
        public const string EnglishLanguageName = "English";
        #endregion

        #region Methods
        /// <summary>
        /// Converts a LanguagePreference into its associated culture name.
        /// </summary>
        /// <param name="languagePreference">The LanguagePreference to convert.</param>
        /// <returns>The culture name that matches the languagePreference, or the English culture name for any other value.</returns>
        public static string ConvertToCultureName(LanguagePreference languagePreference)
        {
            // The English default covers enUS, None and any other unlisted value, so this method
            // never returns null.
            string cultureName = LanguagePreferenceHelper.EnglishCultureName;
            switch (languagePreference)
            {
                case LanguagePreference.es:
                    cultureName = "es-ES";
                    break;
                case LanguagePreference.deDE:
                    cultureName = "de-DE";
                    break;
                case LanguagePreference.fr:
                    cultureName = "fr-FR";
                    break;
                case LanguagePreference.ptBR:
                    cultureName = "pt-BR";
                    break;
            }

            return cultureName;
        }

        /// <summary>
        /// Attempts to convert the given culture name into a LanguagePreference equivalent.
        /// </summary>
        /// <param name="cultureName">The culture name to convert.</param>
        /// <param name="languagePreference">On return contains the LanguagePreference that associated with the specified culture name.  This parameter is set to LanguagePreference.None if no such LanguagePreference exists.</param>
        /// <returns>True if the cultureName could be converted, false otherwise.</returns>
        public static bool TryParseCultureName(string cultureName, out LanguagePreference languagePreference)
        {
            bool result = true;
            switch (cultureName)
            {
                case LanguagePreferenceHelper.EnglishCultureName :
                    languagePreference = LanguagePreference.enUS;
                    break;

                case "es-ES":
                    languagePreference = LanguagePreference.es;
                    break;

                case "de-DE":
                    languagePreference = LanguagePreference.deDE;
                    break;

                case "fr-FR":
                    languagePreference = LanguagePreference.fr;
                    break;

                case "pt-BR":
                    languagePreference = LanguagePreference.ptBR;
                    break;

                default :
                    languagePreference = LanguagePreference.None;
                    result = false;
                    break;
            }

            return result;
        }
        
        /// <summary>
        /// Ids 1 through 5 count as built-in and everything else as custom. For example, 0 and 6
        /// are custom, and 3 is not.
        /// </summary>
        public static bool IsCustom(int translatId)
        {
            return translatId < 1 || translatId > 5;
        }

        /// <summary>
        /// Gets the language code given the LanguagePreference
        /// "en" by default.
        /// </summary>
        /// <param name="lang">The LangaugePreference to convert</param>
        /// <returns>the proper language code</returns>
        public static string GetLanguageCode(LanguagePreference lang)
        {
            // The codes follow ConvertToCultureName. For example, ptBR gives "pt" here and "pt-BR"
            // there.
            switch (lang)
            {
                case LanguagePreference.es:
                    return "es";
                case LanguagePreference.deDE:
                    return "de";
                case LanguagePreference.fr:
                    return "fr";
                case LanguagePreference.ptBR:
                    return "pt";
                default:
                    return "en";
            }
        }
        #endregion
    }
}
