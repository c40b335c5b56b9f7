/*
 * Abstract base holding the ordered list of elements used by policy criteria and policy queries;
 * the list is stored as given, not copied.
 */
using System.Collections.Generic;

namespace BrariVan.Core.BOM.Rules
{
	public abstract class MatchCriteria
	{
		private IList<MatchCriteriaElement> _matchCriteriaElements;

        public IList<MatchCriteriaElement> MatchCriteriaElements
		{
            get { return _matchCriteriaElements; }
            set { _matchCriteriaElements = value; }
		}

        public MatchCriteria(IList<MatchCriteriaElement> matchCriteriaElements)
		{
			_matchCriteriaElements = matchCriteriaElements;
		}
	}
}
