/*
 * Matches when two elements hold equal values, using Equals on the compared element's value, and
 * uses the same test to detect duplicate criteria.
 */
using System;

namespace BrariVan.Core.BOM.Rules
{
	public class ExactMatchCriteriaElement : MatchCriteriaElement
	{
		private IComparable _value;

		public IComparable Value { get { return _value; } }

        public ExactMatchCriteriaElement(string name) : base(name, true)
        {
        }

		public ExactMatchCriteriaElement(string name, bool enableWildCard, IComparable value) : base(name, enableWildCard)
		{
			_value = value;
		}

		public override bool IsDuplicate(MatchCriteriaElement matchAgainst)
		{
			return IsNonWildCardMatch(matchAgainst);
		}

		protected override bool IsNonWildCardMatch(MatchCriteriaElement matchAgainst)
		{
			ExactMatchCriteriaElement exactMatchElementAgainst = (ExactMatchCriteriaElement)matchAgainst;
			bool isMatch = false;

			// Null equals only null; a null on exactly one side leaves the result false.
			if (exactMatchElementAgainst.Value == null && _value == null)
			{
				isMatch = true;
			}
			else if (exactMatchElementAgainst.Value != null && exactMatchElementAgainst.Value.Equals(_value))
			{
				isMatch = true;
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

		/// <summary>
		/// Returns a new element with the same Name, EnableWildCard and Value; the Value object
		/// itself is shared, not copied.
		/// </summary>
		public override object Clone(bool deepClone, bool clearId)
		{
			ExactMatchCriteriaElement cloned = new ExactMatchCriteriaElement(this.Name, this.EnableWildCard, this.Value);

			return cloned;
		}

		#endregion
	}
}
