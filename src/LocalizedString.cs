using BrariVan.Utility.Common;

namespace BrariVan.Core.BOM
{
    /// <summary>
    /// Represents a string that may be localized (has substitution values only if there is a UIFieldId or a Text property defined
    /// along with substitution values).
    /// </summary>
    public class LocalizedString
    {
        /// <summary>
        /// Each constructor sets exactly one of _uiFieldId and _text, and the other stays null.
        /// </summary>
        private int? _uiFieldId;
        /// <summary>
        /// Only the UI field constructor assigns this. For a string built from text, it stays null
        /// rather than being an empty array.
        /// </summary>
        private string[] _substitutionValues;
        private string _text;

        /// <summary>
        /// Gets the UI field id.
        /// </summary>
        /// <value>The UI field id.</value>
        public int? UIFieldId
        {
            get { return _uiFieldId; }
        }

        /// <summary>
        /// Gets the substitution values.
        /// </summary>
        /// <value>The substitution values.</value>
        public string[] SubstitutionValues
        {
            get { return _substitutionValues; }
        }

        /// <summary>
        /// Gets the text.
        /// </summary>
        /// <value>The text.</value>
        public string Text
        {
            get { return _text; }   
        }

        /// <summary>
        /// Gets a value indicating whether this information object is metadata defined.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if metadata defined; otherwise, <c>false</c>.
        /// </value>
        public bool IsMetadataDefined
        {
            // A string built from text always reports false here.
            get
            {
                // This is an ok test since it doesn't use text and the uifield id cannot
                // be metadata defined
                return UIFieldId != null;
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="LocalizedString"/> class.
        /// </summary>
        /// <param name="uiFieldId">The UI field id.</param>
        /// <param name="substitutionValues">The substitution values.</param>
        public LocalizedString(int uiFieldId, params string[] substitutionValues)
        {
            _uiFieldId = uiFieldId;
            // The array reference is stored, not copied, so a caller that later changes its array
            // changes these values. Passing no extra arguments gives an empty array.
            _substitutionValues = substitutionValues;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="LocalizedString"/> class.
        /// </summary>
        /// <param name="text">The text.</param>
        public LocalizedString(string text)
        {
            // Null or empty text is rejected, so a text-based string always has non-empty Text.
            ValueUtility.AssertNotEmptyOrNullString("text", text);
            _text = text;
        }
    }

    /// <summary>
    /// Represents a localized string that does not have any substitution values (text also not
    /// allowed because it requires substitution values in Metadata).
    /// </summary>
    public class LocalizedStringWithNoSubstitutions : LocalizedString
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="LocalizedStringWithNoSubstitutions"/> class.
        /// </summary>
        /// <param name="uiFieldId">The UI field id.</param>
        public LocalizedStringWithNoSubstitutions(int uiFieldId) : base(uiFieldId, new string[0])
        { }

        /// <summary>
        /// Initializes a new instance of the <see cref="LocalizedStringWithNoSubstitutions"/> class.
        /// </summary>
        /// <param name="text">The text.</param>
        public LocalizedStringWithNoSubstitutions(string text) : base(text)
        { }
    }
}
