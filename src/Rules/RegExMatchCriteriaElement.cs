/*
 * Treats the compared element's value as a case-insensitive regular expression and tests this
 * element's value against it, while duplicate detection compares the pattern strings directly.
 */
using System;
using System.Text.RegularExpressions;

namespace BrariVan.Core.BOM.Rules
{
	public class RegExMatchCriteriaElement : MatchCriteriaElement
	{
		private string _value;

		public string Value { get { return _value; } }

        public RegExMatchCriteriaElement(string name) : base(name, true)
        {
        }

		public RegExMatchCriteriaElement(string name, bool enableWildCard, string value) : base(name, enableWildCard)
		{
			_value = value;
		}

		public override bool IsDuplicate(MatchCriteriaElement matchAgainst)
		{
			// A duplicate needs identical pattern text, compared case-sensitively, with null equal
			// only to null.
			RegExMatchCriteriaElement regExElementAgainst = (RegExMatchCriteriaElement)matchAgainst;
			bool isMatch = false;

			if (regExElementAgainst.Value == null && _value == null)
			{
				isMatch = true;
			}
			else if (regExElementAgainst.Value != null && regExElementAgainst.Value.Equals(_value))
			{
				isMatch = true;
			}

			return isMatch;
		}

		protected override bool IsNonWildCardMatch(MatchCriteriaElement matchAgainst)
		{
			RegExMatchCriteriaElement regExElementAgainst = matchAgainst as RegExMatchCriteriaElement;
			bool isMatch = false;

			if (regExElementAgainst.Value == null && _value == null)
			{
				isMatch = true;
			}
			else if (regExElementAgainst.Value != null)
			{
                if (_value == null)
                {
                    // A null input is tested as an empty string, so a pattern that accepts empty
                    // text, such as .*, still matches it.
                    isMatch = Regex.IsMatch(string.Empty, regExElementAgainst.Value, RegexOptions.IgnoreCase);
                }
                else
                {
                    // Regex.IsMatch finds the pattern anywhere in the input unless the pattern
                    // anchors itself; for example, pattern 'ab' matches input 'xABy' because case
                    // is ignored.
                    isMatch = Regex.IsMatch(_value, regExElementAgainst.Value, RegexOptions.IgnoreCase);
                }
			}
            else
            {
                isMatch = false;
            }
			return isMatch;
		}

		#region ICloneable Members

		public override object Clone()
		{
			return this.Clone(true);
		}

		public override object Clone(bool deepClone)
		{
			return this.Clone(deepClone, false);
		}

		public override object Clone(bool deepClone, bool clearId)
		{
			// Copies Name, EnableWildCard and the pattern string into a new element.
			RegExMatchCriteriaElement cloned = new RegExMatchCriteriaElement(this.Name, this.EnableWildCard, this.Value);

			return cloned;
		}

		#endregion
	}
}
