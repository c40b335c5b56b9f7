/*
 * A localized string built from a UI field id and substitution values that also carries a details
 * text, set once at construction.
 */
namespace BrariVan.Core.BOM.SystemLog
{
    public class SystemLogLocalizedString : LocalizedString
    {
        public string DetailsText { get; private set; }

        public SystemLogLocalizedString(int uiFieldId, string detailsText, params string[] substitutionValues)
            : base(uiFieldId, substitutionValues)
        {
            DetailsText = detailsText;
        }
    }
}
